/*
 * Base view model that owns a native IEditableColorMethod pointer through a
 * NativeEditableColorHandle, along with a NativeModelObserver3 holder, and that supplies
 * PropertyChanged and ErrorsChanged events. Derived classes register property destroyers.
 * Dispose(true) runs those destroyers once, then frees the observer, then frees the model handle.
 * RawNativeModel reads the model pointer back out of the handle for callers that need the native
 * object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace ManagedUI.Interop
{
    [TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeModelViewModel4 : IViewModelBase, IDisposable
    {
        #region Fields
        /// <summary>
        /// Created in the constructor from the native pointer and freed last in Dispose(true).
        /// </summary>
        protected readonly NativeEditableColorHandle m_spNativeModel;

        public unsafe NativeModelViewModel4(ISolidsFindHolesManager.IEditableColorMethod* pNativeModel)
        {
            m_spNativeModel = new NativeEditableColorHandle(pNativeModel);
            // Created with a null pointer and freed in Dispose(true) after the destroyers have
            // run.
            m_spModelObserver = new NativeModelObserver3(null);
        }

        #region PropertyChanged events
        #endregion // PropertyChanged events

        protected unsafe IObservableModelProxy* m_pModelProxy;

        bool m_IsDisposed;

        #region ErrorsChanged evens
        #endregion // ErrorsChanged events

        #region PropertyChanged Marshaling Glue

        /// <summary>
        /// The synchronized add and remove lock on this instance, so concurrent subscriptions do
        /// not lose handlers while Delegate.Combine or Delegate.Remove builds the new list.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(m_PropertyChanged, value));
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(m_PropertyChanged, value));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Copies the handler list into a local first, so a remove on another thread between the
        /// null check and the call cannot make the call fail. With no subscribers, nothing happens.
        /// </summary>
        protected virtual void raise_PropertyChanged(System.Object value_0, System.ComponentModel.PropertyChangedEventArgs value_1)
        {
            System.ComponentModel.PropertyChangedEventHandler eventHandler = m_PropertyChanged;
            if (eventHandler != null) eventHandler(value_0, value_1);
        }

        /// <summary>
        /// The property destroyers in these files call this after clearing their field, so
        /// listeners are told the property is now null.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        #endregion

        #region ErrorsChanged Marshaling Glue

        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        /// <summary>
        /// Uses the same locked add and remove as PropertyChanged.
        /// </summary>
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Combine(m_ErrorsChanged, value));
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Remove(m_ErrorsChanged, value));
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_ErrorsChanged(System.Object value_0, System.ComponentModel.DataErrorsChangedEventArgs value_1)
        {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> eventHandler = m_ErrorsChanged;
            if (eventHandler != null) eventHandler(value_0, value_1);
        }

        /// <summary>
        /// Raised with this instance as the sender and the given property name.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
        #endregion

        #region Statics
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        #endregion // Statics
        #endregion // Fields

        #region Marshal Buffer Wrappers
        #endregion // Marshal Buffer Wrappers

        #region Constructor(s)
        #endregion
        #region Decimal Marshaling Glue
        #endregion

        #region IsInvalid Marshaling Glue

        public bool IsInvalid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        #endregion // IsInvalid Marshaling Glue
        readonly NativeModelObserver3 m_spModelObserver;

        #region RawNativeModel Dispose Glue

        /// <summary>
        /// Browsable(false) hides it from property grids, and KeepAlive keeps this instance
        /// reachable until the pointer has been read from the handle.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public unsafe ISolidsFindHolesManager.IEditableColorMethod* RawNativeModel
        {
            get
            {
                ISolidsFindHolesManager.IEditableColorMethod* model = m_spNativeModel.ReadModelPointer();
                GC.KeepAlive(this);
                return model;
            }
        }
        #endregion
        /// <summary>
        /// Set to true by each property destroyer when it starts tearing down its property.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        #region Destroyers
        Action m_PropertyDestroyer;

        /// <summary>
        /// Adds the destroyer only if no equal delegate is already in the invocation list. Delegate
        /// equality compares target and method, so registering the same method on the same object
        /// twice leaves one entry, and it runs once on dispose.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
            GC.KeepAlive(this);
        }

        #endregion // Destroyers
        #region Enums
        #endregion // Enums 

        #region "Delegates"
        #endregion

        #region Nested Classes
        #endregion // Nested Classes


        #region Methods
        void Init()
        {
        }

        /// <summary>
        /// With disposing false, it returns at once and touches no native state. Otherwise the
        /// destroyers run first, while the native model is still held, and the finally block frees
        /// the observer and then the model handle even if a destroyer throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            try
            {
                Dispose_Glue();
            }
            finally
            {
                m_spModelObserver.Dispose();
                m_spNativeModel.Dispose();
            }
        }
        /// <summary>
        /// SuppressFinalize after Dispose(true) tells the runtime not to finalize an object that
        /// has already been released explicitly.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion // Methods


        private void Dispose_Glue()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // The field is cleared before the call, so a nested or repeated Dispose finds null and
            // does nothing. Destroyers run in registration order, and one that throws stops the
            // ones after it.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
