using System;
using ManagedUI;
using System.Windows.Input;
using JalnoNor.ViewModels;
using MCCoreBase.ViewModels;
using System.ComponentModel;

namespace JalnoNor.ViewModels
{
    /// <summary>
    /// A view-model wrapping a IRotatedSolidDialog.
    /// </summary>
    public class ColorDialogViewModel : ManagedUI.Interop.NativeViewModelBase4, IDisposable
    {
        #region Cleanup

        // Track whether Dispose has been called.
        private bool m_IsDisposed = false;

        /// <summary>
        /// Handles quick and timely release of the comresource
        /// when you are finished using it, otherwise it may be
        /// actively referenced elsewhere by the WPF system
        /// until the system's Garbage-Collector gets around to
        /// cleaning it up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base cleanup run even if the code above throws.
            try
            {
                // The flag is set only on an explicit Dispose, and only once.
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

                // Keeps this instance alive until base cleanup finishes.
                GC.KeepAlive(this);
            }
        }
        #endregion
    
        private readonly unsafe IRotatedSolidDialog* m_pDialog;

        /// <summary>
        /// The native dialog, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref IRotatedSolidDialog NativeModel => ref *m_pDialog;

        /// <summary>
        /// For a derived dialog that has no rotated-solid dialog of its own.
        /// </summary>
        protected ColorDialogViewModel()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pNativeModel"></param>
        public unsafe ColorDialogViewModel(IRotatedSolidDialog* pNativeModel )
            : base(  )
        {
            m_pDialog = pNativeModel;

            // OK, Cancel and Help each forward straight to the matching handler on the native
            // model.
            m_OKCommand = new DelegateCommand( 
                () => NativeModel.OnOKCommand());

            m_CancelCommand = new DelegateCommand( 
                () => NativeModel.OnCancelCommand());

            m_HelpCommand = new DelegateCommand( 
                () => NativeModel.OnHelpCommand());
        }

        #region OKCommand Property

        private ICommand m_OKCommand;

        /// <summary>
        /// A command for the OK operation.
        /// </summary>
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        private void DestroyOKCommandProperty()
        {
            // Flags teardown before the notification, so observers can ignore it as a user change.
            m_InPropertyDestroyer = true;

            ICommand destroyed = m_OKCommand;
            // Cleared before raising PropertyChanged so bindings drop the command before it is
            // disposed.
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");

            IDisposable disposable = destroyed as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            GC.KeepAlive(this);
        }
        #endregion ColorDialogViewModel.OKCommand Property

        #region CancelCommand Property

        private ICommand m_CancelCommand;

        /// <summary>
        /// A command for the Cancel operation.
        /// </summary>
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get { return m_CancelCommand; }
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand destroyed = m_CancelCommand;
            // Same order as for OK: clear the field, notify, then dispose.
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");

            IDisposable disposable = destroyed as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            GC.KeepAlive(this);
        }
        #endregion ColorDialogViewModel.CancelCommand Property

        #region HelpCommand Property

        private ICommand m_HelpCommand;

        /// <summary>
        /// A command for the Help operation.
        /// </summary>
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get { return m_HelpCommand; }
        }

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand destroyed = m_HelpCommand;
            // Same order: clear the field, notify bindings, then dispose the old command if it is
            // disposable.
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");

            IDisposable disposable = destroyed as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            GC.KeepAlive(this);
        }
        #endregion ColorDialogViewModel.HelpCommand Property
    }
}
