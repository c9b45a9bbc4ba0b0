/*
 * Base class for view models over a native manager pointer. It wraps the pointer in a
 * NativeModelHandle2 and raises PropertyChanged and ErrorsChanged. Derived setters register
 * destroyer delegates here: command setters are combined into one multicast delegate, and the
 * other typed setters are kept in a list. Disposing calls every destroyer with null, so each
 * property clears and disposes its value. It then resets the native model and releases the
 * observer and model handles in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using JalnoNor.Interop;

namespace ManagedUI.Interop
{

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeViewModelBase4 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		protected readonly NativeModelHandle2 m_spNativeModel;

		private readonly NativeObserverHandle3 m_spModelObserverImpl;

		private bool m_IsDisposed;

		private Action<ICommand> m_CommandDestroyer;

		private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

		public unsafe NativeViewModelBase4(ISolidsRectangularPatternManager* pNativeModel)
		{
			m_spNativeModel = new NativeModelHandle2(pNativeModel);
			m_spModelObserverImpl = new NativeObserverHandle3(null);
		}

		/// <summary>
		/// The native manager, for calls such as NativeModel.OnOKCommand().
		/// </summary>
		protected unsafe ref ISolidsRectangularPatternManager NativeModel => ref *RawNativeModel;

		public virtual event PropertyChangedEventHandler PropertyChanged;

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		/// <summary>
		/// Virtual so derived classes can react to notifications after calling the base. The
		/// handler is copied first so that an unsubscribe between the null check and the call
		/// cannot leave it null.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
			if (handler != null)
			{
				handler(this, new DataErrorsChangedEventArgs(propertyName));
			}
		}

		public unsafe ISolidsRectangularPatternManager* RawNativeModel
		{
			get
			{
				ISolidsRectangularPatternManager* result = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return result;
			}
		}

		private void OnDispose()
		{
			// Commands go first. The combined delegate calls every registered command setter with
			// null, and each one clears and disposes its command. A setter registered twice runs
			// twice, and the second run finds nothing to change.
			Action<ICommand> commandDestroyer = m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				commandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
			{
				// DynamicInvoke takes an argument array. The single null fits every typed setter,
				// because each one takes a reference-type parameter.
				object[] array = new object[1] { null };
				propertyDestroyer.DynamicInvoke(array);
			}
			// The native model is reset only after every command and property has been cleared.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void OnPreRunBehaviorModel()
		{
		}

		/// <summary>
		/// The six Register*Destroyer methods differ only in the setter type they accept. All of
		/// them add to the same list, which OnDispose replays with null.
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

		protected void RegisterEntityCollectionDestroyer(Action<SolidEntityReferenceViewModelCollection> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterInstanceCollectionDestroyer(Action<SolidInstanceReferenceViewModelCollection> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			// Delegate.Combine with a null first operand returns the setter itself, so the first
			// registration needs no special case.
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		protected unsafe void CreateInstanceCollection(Action<SolidInstanceReferenceViewModelCollection> setter, ISolidInstanceReferenceCollection* collection)
		{
			setter(new SolidInstanceReferenceViewModelCollection(collection));
			GC.KeepAlive(this);
		}

		protected unsafe void CreateEntityCollection(Action<SolidEntityReferenceViewModelCollection> setter, ISolidEntityReferenceCollection* collection)
		{
			setter(new SolidEntityReferenceViewModelCollection(collection));
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// Only the disposing path releases anything. The nested finally blocks dispose the
			// observer handle and then the model handle even if OnDispose or the observer release
			// throws.
			if (A_0)
			{
				try
				{
					OnDispose();
				}
				finally
				{
					try
					{
						m_spModelObserverImpl.Dispose();
					}
					finally
					{
						try
						{
							m_spNativeModel.Dispose();
						}
						finally
						{
						}
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		public virtual bool HasErrors => false;
		public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
	}
}
