/*
 * Holds handles to a native feature manager and a native model observer, and implements change
 * notification for properties and validation errors. Event subscription is synchronized, and
 * raising an event copies the delegate first so a concurrent remove cannot null it mid-call.
 * Derived classes register teardown delegates through RegisterPropertyDestroyer. Dispose(true)
 * runs those delegates once through OnDispose, then disposes the observer handle and then the
 * native model handle. Each step sits in a finally block, so the later steps run even if an
 * earlier one throws, while Dispose(false) does nothing here.
 */
namespace ManagedUI.Interop {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System.Collections.Generic;
    
    using ManagedUI.Interop;
    using JalnoNor.ViewModels;
    
    
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ModelViewModelBase : IViewModelBase, IDisposable {
        
        public static string IsInvalidPropertyName;
        
        public static string ErrorSeverity;
        
        public static string WarningSeverity;
        
        public static string InformationSeverity;
        
        global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        
        global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
        
        protected readonly global::NativeSolidFeatureManagerHandle m_spNativeModel;
        
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        
        /// <summary>
        /// Derived destroyer methods set this to true before tearing down a property.
        /// </summary>
        protected bool m_InPropertyDestroyer = false;
        
        readonly global::NativeModelObserverHandle2 m_spModelObserver;
        
        bool m_IsDisposed = false;
        
        /// <summary>
        /// Multicast chain of registered destroyers; it is null when none are registered and again
        /// after OnDispose runs.
        /// </summary>
        Action m_PropertyDestroyer;
        
        /// <summary>
        /// Used whenever a property of the owner object has changed.
        /// This may be implemented by the owner object or inherited from a base class.
        /// </summary>
        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            // Synchronized locks the instance, so concurrent add and remove calls cannot lose a
            // subscription while delegates are combined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_PropertyChanged = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_PropertyChanged(object value0, global::System.ComponentModel.PropertyChangedEventArgs value1) {
            // The local copy means a handler removed on another thread after this read is still
            // called once, but the invocation never sees null.
            global::System.ComponentModel.PropertyChangedEventHandler __handler = m_PropertyChanged;
            if (__handler != null) {
                __handler.Invoke(value0, value1);
            }
        }
        
        public virtual void RaisePropertyChanged(string propertyName) {
            // Builds a fresh event args object for each call; destroyers pass their property name
            // here.
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Used whenever a validation errors have changed.
        /// This may be implemented by the owner object or inherited from a base class.
        /// </summary>
        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_ErrorsChanged = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_ErrorsChanged(object value0, global::System.ComponentModel.DataErrorsChangedEventArgs value1) {
            global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> __handler = m_ErrorsChanged;
            if (__handler != null) {
                __handler.Invoke(value0, value1);
            }
        }
        
        public void RaiseErrorsChanged(string propertyName) {
            // Builds DataErrorsChangedEventArgs for the given name and raises it through the
            // overridable raise_ErrorsChanged.
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Gets the raw native model
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public unsafe global::ISolidsModifySolidFeatureManager* RawNativeModel {
            get {
                global::ISolidsModifySolidFeatureManager* __return_value;
                // Reads the interface pointer from the native handle on each access; nothing is
                // cached.
                __return_value = m_spNativeModel.GetModel();
                GC.KeepAlive(this);
                return __return_value;
            }
        }
        
        protected void RegisterPropertyDestroyer(Action destroyer) {
            // Adds the destroyer only if an equal delegate is not already in the chain. Delegate
            // equality compares target and method, so registering the same method of one instance
            // twice leaves it in the chain once.
            if (((m_PropertyDestroyer == null) 
                        || (Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))) {
                m_PropertyDestroyer = ((Action)(global::System.Delegate.Combine(m_PropertyDestroyer, destroyer)));
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Dispose
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // Only explicit disposal does work here; on the finalizer path the handles rely on
            // their own finalizers.
            if (disposing) {
                try {
                    // Property destroyers run first, while both native handles are still alive.
                    OnDispose();
                }
                finally {
                    // The observer handle is disposed before the native model handle.
                    try {
                        ((IDisposable)m_spModelObserver).Dispose();
                    }
                    finally {
                        try {
                            ((IDisposable)m_spNativeModel).Dispose();
                        }
                        finally {
                        }
                    }
                }
            }
        }
        
        public void Dispose() {
            Dispose(true);
            // Suppresses finalization after the explicit cleanup.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void OnDispose()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // Clearing the field before invoking means a second Dispose finds null and runs
            // nothing. A destroyer registered during this run is not invoked now.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
