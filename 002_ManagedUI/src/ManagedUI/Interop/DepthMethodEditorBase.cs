namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using MCCoreBase.ViewModels;
    using JalnoNor.ViewModels;
    using System.Windows.Input;
    using ManagedUI.Interop;

    /// <summary>
    /// Class DepthMethodEditorBase
    /// </summary> 
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class DepthMethodEditorBase :
        DepthMethodModelBase, IDisposable
    {
        private bool m_IsDisposed;
        private readonly global::DepthMethodValuesObserverHandle m_spStandardValuesObserver;
        private readonly global::DepthMethodValuesObserverHandle m_spRecentValuesObserver;

        #region Collection Values
        /// <summary>
        /// Adds a native value to the collection
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<SolidsHoleOperationViewModel.DepthMethod> collection, NativeLayouts.DepthMethodObserverPointer* spValue);

        /// <summary>
        /// Removes a native value from the collection
        /// </summary>
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<SolidsHoleOperationViewModel.DepthMethod> collection, NativeLayouts.DepthMethodObserverPointer* spValue);

        /// <summary>
        /// Detaches and releases the value observers
        /// </summary>
        private unsafe void ReleaseObservers()
        {
            if (m_IsDisposed)
            {
                return;
            }
            // Each observer is disconnected from the native side before its handle is reset, so
            // the native object is still alive while it is detached.
            Module1.DisconnectDepthMethodObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();
            // The recent-values observer follows the same disconnect-then-reset order as the
            // standard-values observer.
            Module1.DisconnectDepthMethodObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();
            // The flag only ever moves from false to true, so calling this method again leaves it
            // set.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        #endregion

        #region EnterKeyCommand
        private ICommand m_EnterKeyCommand = null;

        /// <summary>
        /// Gets the EnterKeyCommand
        /// </summary>
        [Category("EditableValue"), DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
        }

        /// <summary>
        /// Destroys the EnterKeyCommand property
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            // Setting this before raising the change lets handlers tell that the property is being
            // torn down rather than edited.
            m_InPropertyDestroyer = true;
            var targetForDelete = m_EnterKeyCommand;
            // The field is cleared and the change raised before the old command is disposed, so
            // bindings that re-read the property get null rather than a disposed command.
            m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            var iDisposable = targetForDelete as IDisposable;
            if (null != iDisposable)
            {
                iDisposable.Dispose();
            }
            // Keeps this object reachable until the method ends, so it cannot be finalized while
            // the steps above are still running.
            GC.KeepAlive(this);
        }
        #endregion

        #region DeleteCommand
        private ICommand m_DeleteCommand = null;

        /// <summary>
        /// Gets the DeleteCommand
        /// </summary>
        [Category("EditableValue"), DisplayName("DeleteCommand")]
        public ICommand DeleteCommand
        {
            get
            {
                return m_DeleteCommand;
            }
        }
        #endregion

        #region Value
        private SolidsHoleOperationViewModel.DepthMethod m_Value;

        /// <summary>
        /// Gets or sets the Value
        /// </summary>
        [Category("EditableValue")]
        public virtual SolidsHoleOperationViewModel.DepthMethod Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }
        #endregion

        #region IsEnabled
        /// <summary>
        /// Gets or sets the IsEnabled
        /// </summary>
        [Category("EditableValue")]
        public bool IsEnabled
        {
            get;
            set;
        }
        #endregion

        #region IsReadOnly
        /// <summary>
        /// Gets or sets the IsReadOnly
        /// </summary>
        [Category("EditableValue")]
        public bool IsReadOnly
        {
            get;
            set;
        }
        #endregion

        #region IsHardLocked
        /// <summary>
        /// Gets or sets the IsHardLocked
        /// </summary>
        [Category("EditableValue")]
        public bool IsHardLocked
        {
            get;
            set;
        }
        #endregion

        #region IsSoftLocked
        /// <summary>
        /// Gets or sets the IsSoftLocked
        /// </summary>
        [Category("EditableValue")]
        public bool IsSoftLocked
        {
            get;
            set;
        }
        #endregion

        #region HasSyntaxError
        /// <summary>
        /// Gets or sets the HasSyntaxError
        /// </summary>
        [Category("EditableValue")]
        public bool HasSyntaxError
        {
            get;
            set;
        }
        #endregion

        #region HasValue
        /// <summary>
        /// Gets or sets the HasValue
        /// </summary>
        [Category("EditableValue")]
        public bool HasValue
        {
            get;
            set;
        }
        #endregion

        #region StandardValues
        private ObservableCollection<SolidsHoleOperationViewModel.DepthMethod> m_StandardValues = null;

        /// <summary>
        /// Gets or sets the StandardValues
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<SolidsHoleOperationViewModel.DepthMethod> StandardValues
        {
            get
            {
                return m_StandardValues;
            }
            set
            {
                m_StandardValues = value;
            }
        }
        #endregion

        #region UseRecentValues
        /// <summary>
        /// Gets or sets the UseRecentValues
        /// </summary>
        [Category("EditableValue")]
        public bool UseRecentValues
        {
            get;
            set;
        }
        #endregion

        #region CanRemoveRecentValues
        /// <summary>
        /// Gets or sets the CanRemoveRecentValues
        /// </summary>
        [Category("EditableValue")]
        public bool CanRemoveRecentValues
        {
            get;
            set;
        }
        #endregion

        #region RecentValues
        private ObservableCollection<SolidsHoleOperationViewModel.DepthMethod> m_RecentValues = null;

        /// <summary>
        /// Gets or sets the RecentValues
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<SolidsHoleOperationViewModel.DepthMethod> RecentValues
        {
            get
            {
                return m_RecentValues;
            }
            set
            {
                m_RecentValues = value;
            }
        }
        #endregion

        #region Protected Properties

        /// <summary>
        /// Gets the debuggable string for the object
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                String returnVal;
                // Value is an enum and is never null, so ToString cannot throw here; the result
                // has the form "{Name}".
                returnVal = "{" + Value.ToString() + "}";
                GC.KeepAlive(this);
                return returnVal;
            }
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// Releases resources before the object is returned to the heap.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // On the finalizer path only the base class runs, with false, and the observers are
            // left alone.
            if (disposing)
            {
                try
                {
                    // Observers are detached first, while the base model and its native handle are
                    // still alive.
                    ReleaseObservers();
                }
                finally
                {
                    try
                    {
                        // Each later step sits in a finally block so that a throw in one step
                        // still lets the remaining handles be released.
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            // The observer handles are disposed last, after reset has already
                            // released what they held; recent is disposed before standard.
                            m_spRecentValuesObserver.Dispose();
                        }
                        finally
                        {
                            m_spStandardValuesObserver.Dispose();
                        }
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
}
