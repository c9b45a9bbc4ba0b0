/*
 * Base view model over a native ISolidsHoleManager, held in a SolidsHoleManagerHandle with a
 * NativeStateHandle beside it. It provides locked PropertyChanged and ErrorsChanged events and a
 * NativeModel ref so subclasses can call the manager directly. Helpers build library, subtype and
 * preset view-model collections into fields the caller passes by ref. A deduplicated list collects
 * property destroyers. Dispose(true) runs the destroyers, then disposes the state handle and
 * finally the manager handle, while Dispose(false) does nothing here.
 */
using JalnoNor.ViewModels;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase8 : global::ManagedUI.Interop.IViewModelBase, System.IDisposable
    {
        #region static string IsInvalidPropertyName

        public static string IsInvalidPropertyName;

        #endregion

        #region static string ErrorSeverity

        public static string ErrorSeverity;

        #endregion

        #region static string WarningSeverity

        public static string WarningSeverity;

        #endregion

        #region static string InformationSeverity

        public static string InformationSeverity;

        #endregion

        #region PropertyChangedEventHandler m_PropertyChangedEvent

        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedEvent;
        #endregion


        #region virtual event PropertyChangedEventHandler PropertyChanged

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Locking on the instance keeps two threads from combining onto the same old value and
            // dropping one handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChangedEvent = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(m_PropertyChangedEvent, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChangedEvent = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(m_PropertyChangedEvent, value);
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)

        protected virtual void raise_PropertyChanged(Object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // Copying the delegate first means a concurrent unsubscribe that sets the field to
            // null cannot break the check-then-call.
            System.ComponentModel.PropertyChangedEventHandler notify = m_PropertyChangedEvent;
            if (notify != null)
            {
                notify(value0, value1);
            }
        }
        #endregion

        #region virtual void RaisePropertyChanged(string propertyName)

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender is always this instance. For example, RaisePropertyChanged("OKCommand")
            // sends event args whose PropertyName is "OKCommand".
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedEvent

        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedEvent;
        #endregion

        #region virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged

        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChangedEvent = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Combine(m_ErrorsChangedEvent, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChangedEvent = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Remove(m_ErrorsChangedEvent, value);
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region virtual void raise_ErrorsChanged(Object value0, DataErrorsChangedEventArgs value1)

        protected virtual void raise_ErrorsChanged(Object value0, System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> notify = m_ErrorsChangedEvent;
            if (notify != null)
            {
                notify(value0, value1);
            }
        }
        #endregion

        #region void RaiseErrorsChanged(string propertyName)

        public void RaiseErrorsChanged(string propertyName)
        {
            // Raises ErrorsChanged with this instance as the sender and the given name in the
            // event args.
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        #endregion

        #region readonly SolidsHoleManagerHandle m_spNativeModel

        protected readonly global::SolidsHoleManagerHandle m_spNativeModel;
        #endregion

        #region unsafe ISolidsHoleManager* RawNativeModel

        [Browsable(false)]
        public unsafe global::ISolidsHoleManager* RawNativeModel
        {
            get
            {
                // GetPointer returns the pointer the handle wraps. KeepAlive prevents this view
                // model from being collected before the pointer is returned.
                global::ISolidsHoleManager* result = m_spNativeModel.GetPointer();
                GC.KeepAlive(this);
                return result;
            }
        }
        #endregion

        #region NativeViewModelBase8(ISolidsHoleManager* pNativeModel)

        public unsafe NativeViewModelBase8(global::ISolidsHoleManager* pNativeModel)
        {
            // The manager pointer goes into a handle that Dispose(true) releases last. The state
            // handle starts around a null pointer.
            m_spNativeModel = new global::SolidsHoleManagerHandle(pNativeModel);
            m_spModelObserver = new global::NativeStateHandle(null);
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref global::ISolidsHoleManager NativeModel => ref *RawNativeModel;
        #endregion

        #region unsafe IObservableModelProxy* m_pModelProxy

        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        #endregion

        #region bool m_InPropertyDestroyer

        protected bool m_InPropertyDestroyer;

        #endregion

        #region Action m_PropertyDestroyer

        private System.Action m_PropertyDestroyer;

        #endregion

        #region void RegisterPropertyDestroyer(Action destroyer)

        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // Dedup example: if DestroyOKCommandProperty is already registered, GetInvocationList
            // holds a delegate equal to a new one for the same method and instance. LastIndexOf
            // then returns its index, so the second registration is skipped.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }

            GC.KeepAlive(this);
        }
        #endregion

        #region void InitializeLibraryCollection(ref SolidsHoleLibraryViewModelCollection field, ISolidsHoleLibraryCollection* collection)

        protected unsafe void InitializeLibraryCollection(ref JalnoNor.ViewModels.SolidsHoleLibraryViewModelCollection field, global::ISolidsHoleLibraryCollection* collection)
        {
            // Assigns through ref, so the caller's own field receives the new collection around
            // the native pointer. Any earlier value in that field is replaced without being
            // disposed.
            field = new global::JalnoNor.ViewModels.SolidsHoleLibraryViewModelCollection(collection);
        }
        #endregion

        #region void InitializeLibrarySubTypeCollection(ref SolidsHoleLibrarySubTypeViewModelCollection field, ISolidsHoleLibrarySubTypeCollection* collection)

        protected unsafe void InitializeLibrarySubTypeCollection(ref JalnoNor.ViewModels.SolidsHoleLibrarySubTypeViewModelCollection field, global::ISolidsHoleLibrarySubTypeCollection* collection)
        {
            // Same ref pattern, building a subtype collection around the native subtype pointer.
            field = new global::JalnoNor.ViewModels.SolidsHoleLibrarySubTypeViewModelCollection(collection);
        }
        #endregion

        #region void InitializePresetCollection(ref SolidsHolePresetViewModelCollection field, ISolidsHolePresetCollection* collection)

        protected unsafe void InitializePresetCollection(ref JalnoNor.ViewModels.SolidsHolePresetViewModelCollection field, global::ISolidsHolePresetCollection* collection)
        {
            // Same ref pattern, building a preset collection around the native preset pointer.
            field = new global::JalnoNor.ViewModels.SolidsHolePresetViewModelCollection(collection);
        }
        #endregion

        #region readonly NativeStateHandle m_spModelObserver

        private readonly global::NativeStateHandle m_spModelObserver;
        #endregion

        #region bool m_IsDisposed

        private bool m_IsDisposed;

        #endregion

        #region void Dispose()

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion

        #region void Dispose(bool disposing)
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Destroyers run first while both native handles still exist, then the state handle is
            // disposed, then the manager handle. Nesting each step in the previous finally keeps
            // the later releases running if an earlier one throws.
            if (disposing)
            {
                try
                {
                    albr();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)m_spNativeModel).Dispose();
                        }
                        finally
                        {

                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Taking the delegate and nulling the field before invoking means that re-entry or a
        /// second Dispose finds nothing left. The multicast call then runs the destroyers in
        /// registration order.
        /// </summary>
        private void albr()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
