/*
 * Base view model for a native taper style. The constructor wraps the native pointer in a
 * TaperStyleNativeHandle and creates a ModelObserver. Bindings get PropertyChanged and
 * ErrorsChanged events whose subscriptions are combined under a lock on the instance, and
 * RawNativeModel reads the native pointer back through the handle. Derived classes register
 * destroyers for their child view models. Dispose(true) runs those destroyers once, then disposes
 * the observer, then the native handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;

namespace ManagedUI.Interop
{
	// ===============================================================================
	// Create definition for public class 'TaperStyleViewModelBase'                            
	// ===============================================================================
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class TaperStyleViewModelBase : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		/// <summary>
		/// This handle is created from the constructor's pointer and disposed last in
		/// Dispose(true).
		/// </summary>
		protected readonly TaperStyleNativeHandle m_spNativeModel;
		protected unsafe IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		/// <summary>
		/// The observer is created around null in the constructor and disposed just before the
		/// native handle.
		/// </summary>
		private readonly ModelObserver m_spModelObserver;
		private bool m_IsDisposed;
		private Action m_PropertyDestroyer;

		/// <summary>
		/// The handle allocates a native holder around pNativeModel, so RawNativeModel returns that
		/// same pointer until the handle is disposed.
		/// </summary>
		public unsafe TaperStyleViewModelBase(ISolidsHoleTaperStyle* pNativeModel)
		{
			m_spNativeModel = new TaperStyleNativeHandle(pNativeModel);
			m_spModelObserver = new ModelObserver(null);
		}

		// ---------------------------------------=#= Public Events =#=--------------------------------------
		#region PropertyChanged Event

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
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

		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			// The local copy keeps the null check and the call on the same delegate, even if a
			// remove runs on another thread in between.
			PropertyChangedEventHandler handler = m_PropertyChanged;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion // PropertyChanged Event


		#region ErrorsChanged Event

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

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
		{
			EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		#endregion // ErrorsChanged Event


		// ------------------------------------- Properties---------------------------------------- -
		#region Property 'RawNativeModel'

		[Browsable(false)]
		public unsafe ISolidsHoleTaperStyle* RawNativeModel
		{
			get
			{
				try
				{
					// get() reads the pointer from the first slot of the handle's holder.
					return m_spNativeModel.get();
				}
				finally
				{
					GC.KeepAlive(this);
				}
			}
		}

		#endregion // Property 'RawNativeModel'

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Duplicate registrations are skipped by delegate equality. For example, registering
			// DestroyBaseProperty twice leaves it in the invocation list once.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		// ------------------------------------- Destructors---------------------------------------- -
		#region Dispose

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// Cleanup runs as destroyers, observer, then native handle, each inside finally. The
			// false path releases nothing at this level.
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
						m_spModelObserver.Dispose();
					}
					finally
					{
						m_spNativeModel.Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// SuppressFinalize comes after the managed and native cleanup has run.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}


		#endregion // Dispose
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		private void OnDispose()
		{
			// Runs each registered property destroyer once.
			System.Action destroyer = this.m_PropertyDestroyer;
			// Clearing before invoking means a repeated Dispose invokes nothing.
			this.m_PropertyDestroyer = null;
			destroyer?.Invoke();
		}
	}
}
