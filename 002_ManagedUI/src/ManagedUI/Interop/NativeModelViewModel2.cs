/*
 * Base view model over a native loft manager. It holds the loft manager handle and a loft model
 * observer handle, exposes PropertyChanged and ErrorsChanged events, and keeps a chain of
 * destroyer delegates that subclasses register. Dispose(true) runs that chain once and then
 * disposes the observer and the manager handle in nested finally blocks, so both are attempted
 * even if a step throws; Dispose(false) does nothing here. Notifications flow through the virtual
 * RaisePropertyChanged, which subclasses override to add dependent properties.
 */
namespace ManagedUI.Interop {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Security;
    
    
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModel2 : IViewModelBase, IDisposable {
        public static string IsInvalidPropertyName;
        
        public static string ErrorSeverity;
        
        public static string WarningSeverity;
        
        public static string InformationSeverity;
        
        private PropertyChangedEventHandler PropertyChanged_EventDelegate;
        
        private EventHandler<DataErrorsChangedEventArgs> ErrorsChanged_EventDelegate;
        
        /// <summary>
        /// Disposed after the observer handle, in the innermost finally of Dispose(true).
        /// </summary>
        protected readonly global::SolidsLoftManagerHandle m_spNativeModel;
        
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        
        /// <summary>
        /// Derived destroyers in the loft view models set this to true as their first step.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        
        private readonly global::LoftModelObserverHandle m_spModelObserver;
        
        private bool m_IsDisposed;
        
        /// <summary>
        /// Destroyers registered without duplicates and invoked together, once, by OnDispose.
        /// </summary>
        private Action m_PropertyDestroyer;
        
        private void InitEventDelegates() {
        }
        
        /// <summary>
        /// Synchronized accessors lock on this instance while combining or removing handlers.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.PropertyChanged_EventDelegate = ((PropertyChangedEventHandler)(Delegate.Combine(this.PropertyChanged_EventDelegate, value)));
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.PropertyChanged_EventDelegate = ((PropertyChangedEventHandler)(Delegate.Remove(this.PropertyChanged_EventDelegate, value)));
                GC.KeepAlive(this);
            }
        }
        
        [SpecialName()]
        protected virtual void raise_PropertyChanged(System.Object value0, PropertyChangedEventArgs value1) {
            // The local copy guards against the field becoming null after the check if the last
            // handler is removed concurrently.
            PropertyChangedEventHandler PropertyChanged_EventDelegateHandler = this.PropertyChanged_EventDelegate;
            if ((PropertyChanged_EventDelegateHandler != null)) {
                PropertyChanged_EventDelegateHandler(value0, value1);
            }
        }
        
        /// <summary>
        /// Virtual so subclasses can raise extra, dependent property names after the base event.
        /// </summary>
        public virtual void RaisePropertyChanged(String propertyName) {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.ErrorsChanged_EventDelegate = ((EventHandler<DataErrorsChangedEventArgs>)(Delegate.Combine(this.ErrorsChanged_EventDelegate, value)));
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.ErrorsChanged_EventDelegate = ((EventHandler<DataErrorsChangedEventArgs>)(Delegate.Remove(this.ErrorsChanged_EventDelegate, value)));
                GC.KeepAlive(this);
            }
        }
        
        [SpecialName()]
        protected virtual void raise_ErrorsChanged(System.Object value0, DataErrorsChangedEventArgs value1) {
            EventHandler<DataErrorsChangedEventArgs> ErrorsChanged_EventDelegateHandler = this.ErrorsChanged_EventDelegate;
            if ((ErrorsChanged_EventDelegateHandler != null)) {
                ErrorsChanged_EventDelegateHandler(value0, value1);
            }
        }
        
        public void RaiseErrorsChanged(String propertyName) {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        
        [BrowsableAttribute(false)]
        public unsafe global::ISolidsLoftManager* RawNativeModel {
            get {
                  // Reads the loft manager pointer through the handle on each access; KeepAlive
                  // holds this object reachable until the read is done.
                  global::ISolidsLoftManager* RetVal = this.m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return RetVal;
            }
        }
        
        /// <summary>
        /// Delegate equality is by target and method, so registering the same method of the same
        /// object twice adds it only once.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer) {
            if ((((this.m_PropertyDestroyer == null) 
                        || (Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)) 
                        == true)) {
                this.m_PropertyDestroyer = ((Action)(Delegate.Combine(this.m_PropertyDestroyer, destroyer)));
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// For true: destroyers, then the observer handle, then the manager handle, with each later
        /// step in a finally so it runs even when an earlier one throws. For false nothing is
        /// released here.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean A_0) {
            if ((A_0 == true)) {
                try {
                    this.OnDispose();
                }
                finally {
                    try {
                        ((IDisposable)(this.m_spModelObserver)).Dispose();
                    }
                    finally {
                        ((IDisposable)(this.m_spNativeModel)).Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// Suppresses finalization after disposing; KeepAlive keeps the object reachable until both
        /// calls return.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void OnDispose()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // Clearing the field before invoking ensures a second Dispose runs no destroyers. An
            // exception from one destroyer skips the rest of the chain but not the handle release
            // in Dispose.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
