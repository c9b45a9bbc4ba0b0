/*
 * Base view model over a native editable check method: the pointer is held in a
 * NativeCheckMethodHandle, an observer handle starts empty, and helpers raise PropertyChanged and
 * ErrorsChanged. Derived classes register destroyer actions. Dispose(true) runs them once,
 * disposes the observer handle, and disposes the native handle last, each step in a finally so
 * that a throw in one does not skip the next. Dispose(false) does nothing at this level.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class CheckMethodViewModelBase
		: IViewModelBase, IDisposable
	{
		public static String IsInvalidPropertyName;

        public static String ErrorSeverity;
        public static String WarningSeverity;
        public static String InformationSeverity;

		public virtual event PropertyChangedEventHandler PropertyChanged;
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		unsafe public CheckMethodViewModelBase(global::ISolidsConstantFilletManager.IEditableCheckMethod* pNativeModel)
		{
			m_spNativeModel = new NativeCheckMethodHandle(pNativeModel);
			// The observer holder is created around a null pointer.
			m_spModelObserver = new CheckMethodObserverHandle(null);
		}

        protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
        {
            // Copying the event into a local means a subscriber removed between the null check and
            // the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
                handler(value0, value1);
        }

        public virtual void RaisePropertyChanged(String propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors { get; }

        protected virtual void raise_ErrorsChanged(Object value0, DataErrorsChangedEventArgs value1)
        {
            var handler = ErrorsChanged;
            if (handler != null)
                handler(value0, value1);
        }

        public void RaiseErrorsChanged(String propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public Boolean IsInvalid { get; }

		[Browsable(false)]
		unsafe public global::ISolidsConstantFilletManager.IEditableCheckMethod* RawNativeModel
		{
			get
			{
				// The pointer is read from the handle's holder on each access rather than cached.
				ISolidsConstantFilletManager.IEditableCheckMethod* modReturn = m_spNativeModel.GetNativePointer();
				GC.KeepAlive(this);
				return modReturn;
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// A destroyer already in the invocation list is not added again; delegates compare by
			// target and method, so registering the same method of the same instance twice leaves
			// one entry.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
				m_PropertyDestroyer += destroyer;

			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
		{
			if (bDisposing)
			{
				try
				{
					DisposeResources();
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
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		protected readonly NativeCheckMethodHandle m_spNativeModel;
		unsafe protected global::IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer = false;
		private readonly CheckMethodObserverHandle m_spModelObserver;
		private bool m_IsDisposed = false;
		private Action m_PropertyDestroyer = null;

		private void DisposeResources()
		{
			// Runs each registered property destroyer once.
			Action destroyer = m_PropertyDestroyer;
			// Clearing the field before invoking means a second Dispose finds null and runs
			// nothing.
			m_PropertyDestroyer = null;
			destroyer?.Invoke();
		}
	}  // CheckMethodViewModelBase
}
