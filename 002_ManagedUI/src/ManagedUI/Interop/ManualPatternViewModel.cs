/*
 * Base view model over a native manual-pattern manager. It owns the manager handle and a model
 * observer handle and provides property-change and error-change events. Subclasses register
 * destroyer delegates, which run once on Dispose(true). After that the observer handle and then
 * the manager handle are disposed, each reached through a finally so both are attempted even if an
 * earlier step throws. RawNativeModel reads the manager pointer through the handle on each access.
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
    public partial class ManualPatternViewModel : IViewModelBase, IDisposable {
        
        public static string IsInvalidPropertyName;
        
        public static string ErrorSeverity;
        
        public static string WarningSeverity;
        
        public static string InformationSeverity;
        
        /// <summary>
        /// Backing delegate for PropertyChanged; it is replaced as a whole by Delegate.Combine and
        /// Delegate.Remove.
        /// </summary>
        private PropertyChangedEventHandler PropertyChanged_EventDelegate;
        
        private EventHandler<DataErrorsChangedEventArgs> ErrorsChanged_EventDelegate;
        
        /// <summary>
        /// Released last in Dispose(true), after the model observer.
        /// </summary>
        protected readonly global::ManualPatternManagerHandle m_spNativeModel;
        
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        
        /// <summary>
        /// Derived destroyers set this to true when they run.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        
        private readonly global::ModelObserverHandle10 m_spModelObserver;
        
        private bool m_IsDisposed;
        
        /// <summary>
        /// Multicast chain of destroyers, built by RegisterPropertyDestroyer and consumed once by
        /// OnDispose.
        /// </summary>
        private Action m_PropertyDestroyer;
        
        private void InitEventDelegates() {
        }
        
        /// <summary>
        /// The accessors are Synchronized and so lock on this instance, which means concurrent
        /// subscribe and unsubscribe calls cannot lose a handler.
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
            // Copying to a local means a handler removed on another thread between the null check
            // and the call cannot cause a null invocation.
            PropertyChangedEventHandler PropertyChanged_EventDelegateHandler = this.PropertyChanged_EventDelegate;
            if ((PropertyChanged_EventDelegateHandler != null)) {
                PropertyChanged_EventDelegateHandler(value0, value1);
            }
        }
        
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
        
        /// <summary>
        /// Wraps the name in DataErrorsChangedEventArgs and raises it with this object as sender.
        /// </summary>
        public void RaiseErrorsChanged(String propertyName) {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        
        [BrowsableAttribute(false)]
        public unsafe global::ISolidsManualPatternManager* RawNativeModel {
            get {
                  // GC.KeepAlive keeps this object, and so its handle field, reachable until the
                  // pointer has been read.
                  global::ISolidsManualPatternManager* RetVal = this.m_spNativeModel.GetNativeManager();
                GC.KeepAlive(this);
                return RetVal;
            }
        }
        
        /// <summary>
        /// Adds the destroyer only if an equal delegate is not already in the chain. Delegate
        /// equality compares target and method, so registering the same instance method of the same
        /// object twice leaves one entry.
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
        /// Overwrites whatever the caller's field held with a new collection wrapping the native
        /// pointer; the previous value is not disposed here.
        /// </summary>
        protected unsafe void InitializeInstanceReferences(ref JalnoNor.ViewModels.SolidInstanceReferenceViewModelCollection @field, global::ISolidInstanceReferenceCollection* collection) {
            @field = new JalnoNor.ViewModels.SolidInstanceReferenceViewModelCollection(collection);
        }
        
        protected unsafe void InitializeEntityReferences(ref JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection @field, global::ISolidEntityReferenceCollection* collection) {
            @field = new JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection(collection);
        }
        
        /// <summary>
        /// Only true does work. The destroyers run first, then the observer handle, then the
        /// manager handle. The nested finally blocks ensure the manager handle is still disposed if
        /// the observer disposal throws.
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
        /// Runs full disposal, then suppresses finalization; KeepAlive keeps the object reachable
        /// until both calls finish.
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
            // Nulling the field before invoking means a repeated Dispose finds nothing to run. If
            // one destroyer throws, later ones in the chain do not run, and the exception reaches
            // Dispose, whose finally still releases the handles.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
