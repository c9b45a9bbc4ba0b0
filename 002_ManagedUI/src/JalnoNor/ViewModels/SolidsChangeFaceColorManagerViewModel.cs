/*
 * Exposes a face-color change dialog to WPF bindings as commands and properties that forward to a
 * native model passed to the base constructor. The constructor creates three commands and an
 * editable color, and registers one destroyer per property. At disposal each destroyer clears its
 * property, announces the change, then disposes the old object. The operation type lives only on
 * the managed side and is set either directly or through SetOperationTypeCommand.
 */
using System;
using System.Windows.Input;

using ManagedUI;
using System.ComponentModel;
using JalnoNor.ViewModels;

namespace JalnoNor.ViewModels
{
    /// <summary>
    /// A view-model wrapping a ISolidsChangeFaceColorManager.
    /// </summary>
    public class SolidsChangeFaceColorManagerViewModel : FaceColorDialogViewModel
    {
        #region Cleanup
        private bool m_IsDisposed = false;

        /// <summary>
        /// The flag is set only on an explicit dispose; the base call sits in finally so the base
        /// cleanup runs whatever happens at this level.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Dispose managed resources. 
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion
    
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pNativeModel"></param>
        public unsafe SolidsChangeFaceColorManagerViewModel(ISolidsChangeFaceColorManager* pNativeModel )
            : base( pNativeModel )
        {
            // Both of these commands call straight into the native model and keep no managed state
            // of their own.
            m_OKNewCommand = new DelegateCommand(
                () => NativeModel.OnOKCommand());

            m_SelectColorCommand = new DelegateCommand(
                () => NativeModel.OnSelectColorCommand());

            // The int argument given when the command executes becomes OperationType; executing it
            // with 2 sets OperationType to 2 and raises PropertyChanged for it.
            m_SetOperationTypeCommand = new DelegateCommand<int>((value) => OnSetOperationTypeCommand(value));

            m_FaceColor = new ManagedUI.Interop.EditableColorViewModel();

            // Each destroyer is handed to the base so that disposal can clear these four
            // properties; a property left unregistered would keep its object after Dispose.
            RegisterPropertyDestroyer(DestroyOKNewCommandProperty);
            RegisterPropertyDestroyer(DestroySetOperationTypeCommandProperty);
            RegisterPropertyDestroyer(DestroySelectColorCommandProperty);
            RegisterPropertyDestroyer(DestroyFaceColorProperty);
        }

        #region OKNewCommand Property

        private ICommand m_OKNewCommand;

        [DisplayName("OKNewCommand")]
        public ICommand OKNewCommand
        {
            get { return m_OKNewCommand; }
        }

        private void DestroyOKNewCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand destroyed = m_OKNewCommand;
            // The field is nulled and the change raised before disposal, so bindings drop the
            // command while it is still usable instead of holding a disposed one.
            m_OKNewCommand = null;
            RaisePropertyChanged("OKNewCommand");

            // A command that does not implement IDisposable is simply dropped.
            IDisposable disposable = destroyed as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            // Keeps this view-model reachable until the destroyer finishes, so its finalizer
            // cannot run partway through.
            GC.KeepAlive(this);
        }

        #endregion

        #region SetOperationTypeCommand Property
        
        private ICommand m_SetOperationTypeCommand;

        [DisplayName("SetOperationTypeCommand")]
        public ICommand SetOperationTypeCommand
        {
            get { return m_SetOperationTypeCommand; }
        }

        private void DestroySetOperationTypeCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand destroyed = m_SetOperationTypeCommand;
            m_SetOperationTypeCommand = null;
            RaisePropertyChanged("SetOperationTypeCommand");

            IDisposable disposable = destroyed as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region SelectColorCommand Property
        
        private ICommand m_SelectColorCommand;

        [DisplayName("SelectColorCommand")]
        public ICommand SelectColorCommand
        {
            get { return m_SelectColorCommand; }
        }

        private void DestroySelectColorCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand destroyed = m_SelectColorCommand;
            m_SelectColorCommand = null;
            RaisePropertyChanged("SelectColorCommand");

            IDisposable disposable = destroyed as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        #region FaceColor Property
        private ManagedUI.Interop.EditableColorViewModel m_FaceColor = null;

        [DisplayName("FaceColor")]
        public ManagedUI.Interop.EditableColorViewModel FaceColor
        {
            get { return m_FaceColor; }
        }

        private void DestroyFaceColorProperty()
        {
            m_InPropertyDestroyer = true;

            ManagedUI.Interop.EditableColorViewModel destroyed = m_FaceColor;
            m_FaceColor = null;
            RaisePropertyChanged("FaceColor");

            // The color view-model is disposed directly because its type is known; the null check
            // covers a field that was already cleared.
            if (destroyed != null)
                destroyed.Dispose();
            GC.KeepAlive(this);
        }
        #endregion

        private void OnSetOperationTypeCommand(int value)
        {
            this.OperationType = value;
        }

        private int m_OperationType;

        public int OperationType
        {
            get { return m_OperationType; }
            set
            {
                // PropertyChanged is raised on every assignment, including when the value is
                // unchanged.
                m_OperationType = value;
                RaisePropertyChanged("OperationType");
            }
        }
    }
}
