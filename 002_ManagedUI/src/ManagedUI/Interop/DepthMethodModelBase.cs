/*
 * Base view model that wraps a native editable depth method behind two handles, one for the model
 * and one for its observer. It provides change notification through PropertyChanged and
 * ErrorsChanged, whose add and remove accessors are synchronized and whose raise methods copy the
 * handler before calling it. Derived types register cleanup actions with
 * RegisterPropertyDestroyer. Dispose(true) runs those actions first, then disposes the observer
 * handle, then the model handle. Nested try/finally blocks ensure that every step is reached even
 * when an earlier one throws. Dispose(false) does nothing in this class.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class DepthMethodModelBase : IViewModelBase, IDisposable
    {
        #region Constructor, Destructor

        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        #region Protected Fields

        /// <summary>
        /// Owns the native depth method that RawNativeModel reads through; being readonly, the
        /// handle object is fixed for the view model's lifetime.
        /// </summary>
        protected readonly global::DepthMethodHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;
        #endregion

        #region Private Fields

        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        private readonly global::DepthMethodObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        #endregion

        #region PublicEvents

        #region IViewModelBase Members

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks the instance for the duration of the accessor, so two threads
            // subscribing at once cannot both read the old list and lose one handler.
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
        /// <summary>
        /// The local copy means a handler removed on another thread after the null check is still
        /// called once, but the call can never hit a null field.
        /// </summary>
        protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
        {
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
                handler(value0, value1);
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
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
        protected virtual void raise_ErrorsChanged(Object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null)
                handler(value0, value1);
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        public bool IsInvalid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        #endregion

        #endregion

        #region PublicProperties

        #region Native Access

        [Browsable(false)]
        public unsafe ISolidsHoleOperation.IEditableDepthMethod* RawNativeModel
        {
            get
            {
                ISolidsHoleOperation.IEditableDepthMethod* pointer = m_spNativeModel.GetNativePointer();
                GC.KeepAlive(this);
                return pointer;
            }
        }
        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Delegate equality compares target and method, so registering the same method on the same
        /// instance twice adds it once. Registering A, B, then A leaves the list as A, B, which is
        /// also the order DisposeModel runs them.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null ||
                Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        #endregion

        #endregion

        #region Destructor

        /// <summary>
        /// With disposing false nothing is released here; the handles rely on their own finalizers.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeModel();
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
            GC.SuppressFinalize(this); GC.KeepAlive(this);
        }

        #endregion

        /// <summary>
        /// Clearing the field before invoking makes a second Dispose find null and do nothing. If
        /// one destroyer throws, the later ones in the chain are not run, and the exception
        /// surfaces through Dispose after the handles are disposed.
        /// </summary>
        private void DisposeModel()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
