/*
 * Base view model over a native IEditableDirectionMethod, whose pointer is held in a
 * NativeDirectionMethodHandle with a DirectionMethodObserver holder beside it. It supplies
 * PropertyChanged and ErrorsChanged with locked add and remove. It also keeps a registry of
 * property destroyers that subclasses fill in their constructors. Dispose(true) runs the
 * destroyers, then disposes the observer, then the native handle. Subclasses override
 * Dispose(bool) and call this one last.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class DirectionMethodNativeViewModelBase : global::ManagedUI.Interop.IViewModelBase, System.IDisposable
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
            // Synchronized locks on this instance around each add and remove, so two concurrent
            // subscriptions cannot both combine onto the same old value and lose one handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine with a null field returns the new handler itself.
                // Delegate.Remove drops the last matching entry and returns null when nothing is
                // left.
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
            // Copying the field to a local means a handler removed on another thread between the
            // null check and the call cannot turn the call into a null invocation.
            System.ComponentModel.PropertyChangedEventHandler notify = m_PropertyChangedEvent;
            if (notify != null)
            {
                notify(value0, value1);
            }
        }
        #endregion

        #region virtual void RaisePropertyChanged(string propertyName)

        /// <summary>
        /// Public and virtual: destroyers and outside callers raise notifications through here,
        /// always with this instance as the sender.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region virtual bool HasErrors {get;}

        /// <summary>
        /// A getter-only auto-property can be assigned only in a constructor of this class;
        /// otherwise it reads false.
        /// </summary>
        public virtual bool HasErrors
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get;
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
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        #endregion

        #region bool IsInvalid {get;}

        public bool IsInvalid
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get;
        }
        #endregion

        #region readonly NativeDirectionMethodHandle m_spNativeModel

        protected readonly global::NativeDirectionMethodHandle m_spNativeModel;
        #endregion

        #region unsafe ISolidsHoleManager.IEditableDirectionMethod* RawNativeModel

        [Browsable(false)]
        public unsafe global::ISolidsHoleManager.IEditableDirectionMethod* RawNativeModel
        {
            get
            {
                // Returns slot 0 of the handle's holder, which is the pointer given to the
                // constructor. KeepAlive holds this view model until the read is done.
                global::ISolidsHoleManager.IEditableDirectionMethod* result = m_spNativeModel.GetEditableDirectionMethod();
                GC.KeepAlive(this);
                return result;
            }
        }
        #endregion

        #region DirectionMethodNativeViewModelBase(ISolidsHoleManager.IEditableDirectionMethod* pNativeModel)

        public unsafe DirectionMethodNativeViewModelBase(global::ISolidsHoleManager.IEditableDirectionMethod* pNativeModel)
        {
            // The handle keeps the pointer in its own holder, while the observer is created around
            // null.
            m_spNativeModel = new global::NativeDirectionMethodHandle(pNativeModel);
            m_spModelObserver = new global::DirectionMethodObserver(null);
        }
        #endregion

        #region unsafe IObservableModelProxy* m_pModelProxy

        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        #endregion

        #region bool m_InPropertyDestroyer

        /// <summary>
        /// Subclass destroyers set this to true; nothing here resets it.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        #endregion

        #region Action m_PropertyDestroyer

        private System.Action m_PropertyDestroyer;

        #endregion

        #region void RegisterPropertyDestroyer(Action destroyer)

        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // Adds the destroyer only if no equal delegate is already in the list. Delegate
            // equality compares target and method, so registering
            // DestroyAssignValueCommandProperty twice for one instance leaves a single entry.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }

            GC.KeepAlive(this);
        }
        #endregion

        #region readonly DirectionMethodObserver m_spModelObserver

        private readonly global::DirectionMethodObserver m_spModelObserver;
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
            // Only the disposing path releases anything, so Dispose(false) does nothing here. Each
            // step sits in the finally of the one before, so a throwing destroyer still lets the
            // observer and the handle be freed.
            if (disposing)
            {
                try
                {
                    alcp();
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
        /// The field is cleared before the call, so a second Dispose, or a destroyer that triggers
        /// disposal again, finds no destroyers left. The multicast call runs the destroyers in the
        /// order they were registered.
        /// </summary>
        private void alcp()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
