namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using MCCoreBase.ViewModels;

    /// <summary>
    /// Class ViewModelBase3
    /// </summary> 
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ViewModelBase3 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly NativeModelHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly ModelObserver2 m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        #region PropertyChanged
        /// <summary>
        /// Occurs when a property value changes
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized add and remove lock on the instance, so concurrent subscribers cannot
            // lose each other's handlers.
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
        /// Raises the PropertyChanged event
        /// </summary>
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler is copied first so that an unsubscribe on another thread cannot null it
            // between the check and the call.
            var handler = m_PropertyChanged;
            if (null != handler)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event for the given property
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // A new event-args object is created for each call; the property name is passed
            // through unchecked.
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Errors
        /// <summary>
        /// Gets whether the model has errors
        /// </summary>
        public virtual bool HasErrors
        {
            get;
        }

        /// <summary>
        /// Occurs when the errors change
        /// </summary>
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

        /// <summary>
        /// Raises the ErrorsChanged event
        /// </summary>
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            // The handler is copied before the null check for the same reason as in
            // raise_PropertyChanged.
            var handler = m_ErrorsChanged;
            if (null != handler)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Raises the ErrorsChanged event for the given property
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Gets whether the model is invalid
        /// </summary>
        public bool IsInvalid
        {
            get;
        }
        #endregion

        #region RawNativeModel
        /// <summary>
        /// Gets the native model
        /// </summary>
        [Browsable(false)]
        public unsafe global::ISolidsHoleOperation.IEditableDepthToEnum* RawNativeModel
        {
            get
            {
                // The returned pointer is only valid while m_spNativeModel has been neither reset
                // nor disposed.
                global::ISolidsHoleOperation.IEditableDepthToEnum* returnVal = m_spNativeModel.@get();
                GC.KeepAlive(this);
                return returnVal;
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Registers a destroyer for a property
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Destroyers are added only once. If the same delegate is registered again it is
            // skipped, so it will not run twice. A delegate that merely has an equal target and
            // method also counts as a duplicate.
            if (null == m_PropertyDestroyer || -1 == Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer))
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Releases resources before the object is returned to the heap.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The model is released first, then the observer, then the native handle. Each
                    // step is in its own finally so a throw in one step still lets the later ones
                    // run.
                    ReleaseModel();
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
        #endregion

        #region Public Methods
        /// <summary>
        /// Releases all resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed only after a full dispose, so it never runs a second
            // release pass.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion

        private void ReleaseModel()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
