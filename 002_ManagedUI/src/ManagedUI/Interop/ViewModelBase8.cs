/*
 * Base view model that provides property-change and error-change notification through synchronized
 * event accessors, and lets subclasses register destroyer callbacks. Dispose(true) first runs the
 * combined destroyers, then disposes the model observer holder and finally the native model
 * holder. Each step sits in a finally, so later steps still run if an earlier one throws. The
 * native model pointer is read through the native model holder.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ViewModelBase8 : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;
		
		//"event" types
		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		protected readonly NativeModelHolder m_spNativeModel;
		protected unsafe IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer = false;
		#region IViewModelBase Members
		///<summary> Occurs when property changes </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized takes a lock on the instance, so concurrent subscribe and unsubscribe
			// calls cannot lose a handler during the read-combine-write.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine( m_PropertyChanged, value );
				GC.KeepAlive( this );
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove( m_PropertyChanged, value );
				GC.KeepAlive( this );
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
		{
			// The delegate is copied to a local first, so a handler removed on another thread
			// between the null check and the call cannot cause a null invocation.
			PropertyChangedEventHandler eh = m_PropertyChanged;
			if(eh != null) eh(value0, value1);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		///<summary> Occurs when errors change </summary>
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine( m_ErrorsChanged, value );
				GC.KeepAlive( this );
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove( m_ErrorsChanged, value );
				GC.KeepAlive( this );
			}
		}
		
		
		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_ErrorsChanged(Object value0, DataErrorsChangedEventArgs value1)
		{
			EventHandler<DataErrorsChangedEventArgs> eh = m_ErrorsChanged;
			if(eh != null) eh(value0, value1);
		}

		/// <summary>
		/// The string cast has no effect on the value. A null name is passed through and, by the
		/// interface's convention, means entity-level errors.
		/// </summary>
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs((String)propertyName));
		}

		[Browsable(false)]
		public unsafe ISolidsAlignToPlaneManager* RawNativeModel => m_spNativeModel.GetNativeModel();
		#endregion

		private Action m_PropertyDestroyer;
		protected void RegisterPropertyDestroyer( Action destroyer )
		{
			// A destroyer is added only if no equal delegate is already in the invocation list.
			// Delegates compare by target and method, so registering the same method twice still
			// runs it only once.
			if ( m_PropertyDestroyer == null || ( Array.LastIndexOf( m_PropertyDestroyer.GetInvocationList(), destroyer ) == -1 ) )
			{
				m_PropertyDestroyer = (Action)Delegate.Combine( m_PropertyDestroyer, destroyer );
			}
			GC.KeepAlive( this );
		}


		private readonly NativeModelObserverHolder m_spModelObserver;
		private bool m_IsDisposed = false;
		#region IDisposable Support
		
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) // true when disposing, false when finalizing
		{
			// With disposing false this method does nothing, so the holders are released only
			// through an explicit Dispose.
			if ( disposing )
			{
				try
				{
					{
						// Destroyers run in registration order. If one throws, the remaining
						// destroyers are skipped, but the finally below still disposes both
						// holders.
						Action destroyer = m_PropertyDestroyer;
						if ( destroyer != null ) destroyer();
					}
				}
				finally
				{
					try
					{
						m_spModelObserver.Dispose();
					}
					finally
					{
						// The native model holder is disposed last, after the observer holder,
						// even if the observer's Dispose throws.
						m_spNativeModel.Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			// SuppressFinalize follows the disposing pass. KeepAlive keeps this object reachable
			// until the call completes.
			Dispose( true );
			GC.SuppressFinalize( this );
			GC.KeepAlive( this );
		}
		#endregion
	}
}
