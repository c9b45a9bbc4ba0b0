/*
 * Base view model for a native editable SubTypeEnum, laid out like the depth method base. A
 * SubTypeEnumHandle owns the native model and a ModelObserverHandle9 owns its observer. The class
 * supplies PropertyChanged and ErrorsChanged with synchronized accessors. EditableSubTypeEnumValue
 * derives from it and chains its own disposal into Dispose(true) here. Teardown runs the
 * registered property destroyers, then disposes the observer handle, then the model handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SubTypeEnumModelBase : IViewModelBase, IDisposable
    {
        #region Constructor, Destructor

        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        #region Protected Fields

        /// <summary>
        /// Native model holder; RawNativeModel reads the interface pointer stored in its first
        /// slot.
        /// </summary>
        protected readonly global::SubTypeEnumHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;


        /// <summary>
        /// Derived destroy methods set this to true when they clear a command property; the
        /// initializer of false matches the default for a bool.
        /// </summary>
        protected bool m_InPropertyDestroyer = false;
        #endregion

        #region Private Fields

        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        private readonly global::ModelObserverHandle9 m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        #endregion

        #region PublicEvents

        #region IViewModelBase Members

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Each accessor reads the current list, builds a new combined delegate and stores it.
            // Because delegates are immutable, a raise already running keeps the list it copied.
            // Synchronized makes the read-combine-store sequence one unit per instance.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                PropertyChangedEventHandler lEventHandler = m_PropertyChanged;
                PropertyChangedEventHandler lCombinedHandler = (PropertyChangedEventHandler)Delegate.Combine(lEventHandler, value);
                m_PropertyChanged = lCombinedHandler;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                PropertyChangedEventHandler lEventHandler = m_PropertyChanged;
                PropertyChangedEventHandler lCombinedHandler = (PropertyChangedEventHandler)Delegate.Remove(lEventHandler, value);
                m_PropertyChanged = lCombinedHandler;
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Copies the field to a local before the null check, so a concurrent remove cannot null it
        /// between the check and the call.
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
        /// <summary>
        /// Getter-only auto property: it can be assigned only in a constructor or initializer, so
        /// its value does not change afterwards.
        /// </summary>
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
                EventHandler<DataErrorsChangedEventArgs> lEventHandler = m_ErrorsChanged;
                EventHandler<DataErrorsChangedEventArgs> lCombinedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(lEventHandler, value);
                m_ErrorsChanged = lCombinedHandler;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                EventHandler<DataErrorsChangedEventArgs> lEventHandler = m_ErrorsChanged;
                EventHandler<DataErrorsChangedEventArgs> lCombinedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(lEventHandler, value);
                m_ErrorsChanged = lCombinedHandler;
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

        /// <summary>
        /// Hidden from property grids by Browsable(false); the pointer is read fresh from the
        /// handle on each get.
        /// </summary>
        [Browsable(false)]
        public unsafe ISolidsHoleOperation.IEditableSubTypeEnum* RawNativeModel
        {
            get
            {
                ISolidsHoleOperation.IEditableSubTypeEnum* pointer = m_spNativeModel.GetNativePointer();
                GC.KeepAlive(this);
                return pointer;
            }
        }
        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Skips a destroyer already in the invocation list. Array.LastIndexOf uses
        /// Delegate.Equals, which matches on target and method, so a new delegate to the same
        /// instance method matches an earlier one.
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
        /// The three steps are nested in finally blocks, so each one runs even if an earlier one
        /// throws; disposing false releases nothing here.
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
        /// Takes and clears the field first, so a destroyer that registers another one during the
        /// call does not have it run in this pass, and a repeat Dispose runs nothing.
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
