#pragma warning disable CS1591

namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    
    
    [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeViewModelBase14 : global::ManagedUI.Interop.IViewModelBase, global::System.IDisposable
    {
        
        #region Events
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">Propery that has changed</param>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Each call allocates fresh event args, so a handler cannot see state left over from
            // an earlier notification.
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="value0">Reference to the object that raised the event.</param>
        /// <param name="value1">Information about the event.</param>
        [global::System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_PropertyChanged(object value0, global::System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // The delegate is copied to a local first, so a handler unsubscribing on another
            // thread between the null check and the call cannot cause a null invocation.
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                // The sender passed in is forwarded unchanged, so a caller may raise the event on
                // behalf of another object.
                handler(value0, value1);
            }
        }
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        /// <summary>
        /// Occurs when the validation results for a property or entity have changed.
        /// </summary>
        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
        /// <summary>
        /// Raises the ErrorsChanged event.
        /// </summary>
        /// <param name="propertyName">Propery that has changed</param>
        public void RaiseErrorsChanged(string propertyName)
        {
            // The property name is passed as given; WPF bindings treat a null or empty name as
            // "all properties changed".
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Raises the ErrorsChanged event.
        /// </summary>
        /// <param name="value0">Reference to the object that raised the event.</param>
        /// <param name="value1">Information about the event.</param>
        [global::System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_ErrorsChanged(object value0, global::System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            // The same local-copy rule as for PropertyChanged applies, so a concurrent unsubscribe
            // cannot null the delegate mid-call.
            global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> handler = this.ErrorsChanged;
            if ((handler != null))
            {
                handler(value0, value1);
            }
        }
        #endregion
        #region Properties
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public unsafe global::ISolidsTrimToSurfaceManager* RawNativeModel
        {
            get
            {
                // The pointer is read fresh from the handle on each get and not cached, so it
                // follows whatever the handle holds at that moment.
                global::ISolidsTrimToSurfaceManager* returnValue = this.m_spNativeModel.GetNativeSurfaceModel();
                // This keeps the wrapper reachable until the native pointer has been read, so a
                // finalizer cannot release the handle during the call.
                global::System.GC.KeepAlive(this);
                return returnValue;
            }
        }
        #endregion
        #region Public and protected fields
        /// <summary>
        /// Pointer to the underlying native model
        /// </summary>
        protected readonly global::SurfaceModelHandle m_spNativeModel;
        /// <summary>
        /// Pointer to the native model observer proxy
        /// </summary>
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Every Destroy...Property method sets this flag and none clears it, so once teardown
        /// starts it stays true for the rest of the object's life.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        #endregion
        #region Pivate fields
        /// <summary>
        /// Holds native listener to observerable events.
        /// </summary>
        private readonly global::SurfaceModelObserverHandle m_spModelObserver;
        /// <summary>
        /// Determines if the object has been disposed
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// This multicast delegate accumulates one teardown action per registered property.
        /// </summary>
        private System.Action m_PropertyDestroyer;
        #endregion
        #region Utilities and Destructors
        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // Registration is idempotent, because a destroyer already in the invocation list is
            // not added again. Delegate equality compares the target and the method, so the same
            // method on another instance still counts as distinct.
            if (((this.m_PropertyDestroyer == null) 
                        || (System.Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)))
            {
                // Delegate.Combine accepts a null first argument and then returns the destroyer
                // alone, so the first registration needs no special case.
                this.m_PropertyDestroyer = ((Action)(System.Delegate.Combine(this.m_PropertyDestroyer, destroyer)));
            }
            global::System.GC.KeepAlive(this);
        }
        
        protected unsafe void InitializeEntityReferences(
                    ref global::JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection field, 
                    global::ISolidEntityReferenceCollection* collection)
        {
            // The caller's field is overwritten without disposing the previous collection, so this
            // should be called once per field, before any value is stored there.
            field = new global::JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection(collection);
        }
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The native handles are released only on an explicit Dispose. A finalizer call with
            // false does nothing here.
            if (disposing)
            {
                try
                {
                    // Members are torn down first, while the observer and the native model they
                    // may refer to are still alive.
                    DestroyMembers();
                }
                finally
                {
                    try
                    {
                        // The observer is released before the model it watches, and the nested
                        // finally blocks ensure each step runs even if an earlier one throws.
                        this.m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            // The native model goes last, so nothing released earlier can still
                            // point at a freed model.
                            this.m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Releases the native model and its observer.
        /// </summary>
        public void Dispose()
        {
            #region Dispose
            this.Dispose(true);
            // The finalizer is suppressed because the native handles have already been released
            // above.
            global::System.GC.SuppressFinalize(this);
            #endregion
            global::System.GC.KeepAlive(this);
        }
        #endregion

        private void DestroyMembers()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}

#pragma warning restore CS1591
