/*
 * Base class for the interop view models. It carries PropertyChanged and ErrorsChanged events with
 * locked add and remove and snapshot-then-invoke raising, holds handles to a native model and a
 * model observer, and keeps a multicast list of property destroyers. Subclasses register
 * destroyers through RegisterPropertyDestroyer. Dispose(true) first runs and clears that list via
 * DestroyViewModel, then disposes the observer handle and then the native model handle, each
 * inside finally so a throw in one step does not skip the rest. The public Dispose calls the
 * virtual Dispose(true), which subclasses override and chain back to.
 */
namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class ManagedViewModelBase : IViewModelBase, System.IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedHandler;
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized on an instance accessor locks this object, so concurrent subscriptions
            // cannot lose each other's Combine results.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.m_PropertyChangedHandler, value)));
                System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.m_PropertyChangedHandler, value)));
                System.GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // Copies the delegate to a local first, so a concurrent remove that empties the field
            // cannot make the invocation hit null after the check.
            System.ComponentModel.PropertyChangedEventHandler eventInstance = this.m_PropertyChangedHandler;
            if ((eventInstance != null))
            {
                eventInstance(value0, value1);
            }
        }
        
        /// <summary>
        /// Subclass destroyers call this with the property name. The sender is always this
        /// instance.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChangedHandler = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Combine(this.m_ErrorsChangedHandler, value)));
                System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChangedHandler = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Remove(this.m_ErrorsChangedHandler, value)));
                System.GC.KeepAlive(this);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> eventInstance = this.m_ErrorsChangedHandler;
            if ((eventInstance != null))
            {
                eventInstance(value0, value1);
            }
        }
        
        /// <summary>
        /// Mirrors RaisePropertyChanged for the ErrorsChanged event, wrapping the name in
        /// DataErrorsChangedEventArgs.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Owned handle to the native model. It is disposed last in Dispose(true), after the
        /// observer handle.
        /// </summary>
        protected readonly NativeModelHandle4 m_spNativeModel;
        
        protected unsafe IObservableModelProxy* m_pModelProxy;
        
        /// <summary>
        /// Set to true by each subclass destroyer when it starts.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        
        private readonly NativeModelObserverHandle3 m_spModelObserver;
        
        private bool m_IsDisposed;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public unsafe ISolidsRemoveFacesManager* RawNativeModel
        {
            get
            {
                // Reads the pointer from the handle. KeepAlive then keeps this object, and with it
                // the handle field, reachable until the read is done.
                ISolidsRemoveFacesManager* ret = m_spNativeModel.GetNativeModel();
                System.GC.KeepAlive(this);
                return ret;
            }
        }
        
        /// <summary>
        /// Multicast list of destroyers that DestroyViewModel invokes in registration order.
        /// </summary>
        private System.Action m_PropertyDestroyer;
        
        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // Registers a destroyer only if no equal delegate is already in the list. Delegate
            // equality compares target and method, so registering DestroyNameProperty twice for
            // the same instance leaves one entry.
            if ((((m_PropertyDestroyer == null) 
                        || (System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)) 
                        == true))
            {
                m_PropertyDestroyer = ((System.Action)(System.Delegate.Combine(m_PropertyDestroyer, destroyer)));
            }
            System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Writes through ref, so the caller's own field, such as m_SolidEntityReferences, receives
        /// the new wrapper. Any value the field held before is replaced.
        /// </summary>
        protected unsafe void CreateSolidEntityReferences(ref JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection field, ISolidEntityReferenceCollection* collection)
        {
            field = new JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection(collection);
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Destroyers run first, while both native handles are still held. The observer
                    // and model handles are released afterwards, in the nested finally blocks.
                    this.DestroyViewModel();
                }
                finally
                {
                    try
                    {
                        ((System.IDisposable)(m_spModelObserver)).Dispose();
                    }
                    finally
                    {
                        try
                        {
                            ((System.IDisposable)(m_spNativeModel)).Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs the managed teardown, then SuppressFinalize tells the runtime to skip finalization
        /// of this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

        private void DestroyViewModel()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // Clearing the field before invoking means a destroyer that triggers Dispose again
            // finds an empty list rather than rerunning the set.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
