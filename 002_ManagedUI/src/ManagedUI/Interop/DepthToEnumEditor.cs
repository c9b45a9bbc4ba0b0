namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using JalnoNor.ViewModels;
    using System.Windows.Input;

    /// <summary>
    /// Class DepthToEnumEditor
    /// </summary> 
    public partial class DepthToEnumEditor
            : DepthToEnumEditorBase
    {
        private bool m_IsDisposed;

        #region AssignValueCommand
        private ICommand m_AssignValueCommand = null;

        /// <summary>
        /// Gets the AssignValueCommand
        /// </summary>
        [DisplayName("AssignValueCommand"), Browsable(false)]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
        }

        /// <summary>
        /// Destroys the AssignValueCommand property
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            // Marks that a property is being torn down, the same way the base-class destroyers do.
            m_InPropertyDestroyer = true;
            var targetForDelete = m_AssignValueCommand;
            // The field is cleared and the change raised before the old command is disposed, so a
            // binding never sees a command that has already been disposed.
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            var iDisposable = targetForDelete as IDisposable;
            if (null != iDisposable)
            {
                iDisposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion

        #region Value
        /// <summary>
        /// Gets or sets the Value
        /// </summary>
        public override SolidsHoleOperationViewModel.DepthToEnum Value
        {
            get;
            set;
        }

        /// <summary>
        /// Assigns the value named by the command parameter
        /// </summary>
        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive, and it throws for a null, empty or unknown name. A
            // numeric string is accepted even if no member has that value.
            Value = (SolidsHoleOperationViewModel.DepthToEnum)Enum.Parse(typeof(SolidsHoleOperationViewModel.DepthToEnum), value);
            GC.KeepAlive(this);
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Releases resources before the object is returned to the heap.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // This class only sets its own flag; all native release happens in the base
                    // class, which runs in the finally block even if this step throws.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsHoleOperationViewModel.DepthToEnum> collection, NativeLayouts.DepthToEnumObserverPointer* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((SolidsHoleOperationViewModel.DepthToEnum)(*(int*)spValue));
        }

        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsHoleOperationViewModel.DepthToEnum> collection, NativeLayouts.DepthToEnumObserverPointer* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((SolidsHoleOperationViewModel.DepthToEnum)(*(int*)spValue));
        }
    }
}
