/*
 * Base view model that holds a native draft-to-plane manager through a
 * SolidsDraftToPlaneManagerHandle and gives derived classes a reference to it. Derived setters
 * register destroyer delegates here. Disposing with disposing true runs them, which sets each
 * registered command and property back to null, then releases the native manager, then frees the
 * observer and manager holders. Property-change and error notifications use hand-written event
 * accessors, and the error interface reports no errors.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Resources;
using System.Windows.Input;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ViewModelBase9 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Owns the holder for the native manager; RawNativeModel reads through it and
        /// emGarbageCollect releases the manager.
        /// </summary>
        protected readonly global::SolidsDraftToPlaneManagerHandle m_spNativeModel;
        private readonly global::ModelObserverHandle10 m_spModelObserverImpl;
		private bool m_IsDisposed;

		/// <summary>
		/// Multicast delegate built with +=; one invocation with null runs every registered command
		/// setter.
		/// </summary>
		private Action<ICommand> m_CommandDestroyer;
		/// <summary>
		/// Stored as Delegate so one list holds setters of every parameter type; they are called
		/// late-bound with a single null argument.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

		public unsafe ViewModelBase9(global::ISolidsDraftToPlaneManager* pNativeModel)
		{
			m_spNativeModel = new global::SolidsDraftToPlaneManagerHandle(pNativeModel);
			// The observer holder is created around a null pointer and is only freed on dispose
			// here.
			m_spModelObserverImpl = new global::ModelObserverHandle10(null);
		}

		/// <summary>
		/// The native manager, for calls such as NativeModel.OnOKCommand().
		/// </summary>
		protected unsafe ref global::ISolidsDraftToPlaneManager NativeModel => ref *RawNativeModel;

		/// <summary>
		/// Commands and properties are nulled first, which disposes the instances they held, and
		/// only then is the native manager released. A second call finds the command delegate null
		/// and the list empty, and repeats only the reset.
		/// </summary>
		private void emGarbageCollect()
		{
			Action<ICommand> commandDestroyer = m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				commandDestroyer(null);
				m_CommandDestroyer= null;
			}

			// DynamicInvoke receives null cast to object, so it gets an argument array holding one
			// null, matching each setter's single parameter.
			foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
				propertyDestroyer.DynamicInvoke(null as object);
			// Cleared so that a second run does not invoke the property destroyers again.
			m_PropertyDestroyers.Clear();
			
			m_spNativeModel.reset();

			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		#region Events		
		public virtual event PropertyChangedEventHandler PropertyChanged 
		{    
			// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a Combine or Remove result.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
	
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

        [SpecialName()]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
			// The delegate is copied first, so a concurrent removal between the null check and the
			// call cannot lead to a null invocation.
			PropertyChangedEventHandler value = m_PropertyChanged;
			if (value != null)
				value(sender, e);
        }

		public virtual void RaisePropertyChanged(String propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{    
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
	
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
        		m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

        [SpecialName()]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
			EventHandler<DataErrorsChangedEventArgs> value = m_ErrorsChanged;
			if (value != null)
				value(sender, e);
        }

		public void RaiseErrorsChanged(String propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		#endregion
	
		public unsafe global::ISolidsDraftToPlaneManager* RawNativeModel
		{
			get 
			{
				// Reads the manager pointer from the handle's holder; KeepAlive keeps this object
				// reachable until after the read.
				global::ISolidsDraftToPlaneManager* ret = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return ret;
			}
		}

		/// <summary>
		/// Every typed register method adds to the same list, so destroyers run in registration
		/// order whatever their type.
		/// </summary>
		protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterCollectionPropertyDestroyer(Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			m_CommandDestroyer += setter;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wraps the given native collection, with null passed through as is, in a collection view
		/// model and hands it to the caller's setter.
		/// </summary>
		protected unsafe void InitializeSolidEntityReferences(Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter, global::ISolidEntityReferenceCollection* collection)
		{
			setter(new JalnoNor.Interop.SolidEntityReferenceViewModelCollection(collection));
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// Nothing happens when disposing is false. The nested finally blocks dispose the
			// observer and manager handles even if emGarbageCollect or the observer dispose
			// throws.
			if (disposing)
			{
				// releases managed resources
				try
				{ 
					emGarbageCollect();
				}
				finally
				{
					try
					{
						((IDisposable)m_spModelObserverImpl).Dispose();
					}
					finally
					{
						((IDisposable)m_spNativeModel).Dispose();
                    }
				}
			}
		}

		public void Dispose()
        {
			// call explicitly from external code
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}		

		/// <summary>
		/// No errors are ever reported, although RaiseErrorsChanged can still raise ErrorsChanged.
		/// </summary>
		public virtual bool HasErrors => false;
		public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
	}
}
