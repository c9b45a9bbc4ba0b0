/*
 * Adds OK, Cancel and Help commands to ManagerViewModelBase, each executing a call on the native
 * manager reached through NativeModel. Every non-null command assignment adds its setter to the
 * base's command destroyer, so the base's release calls each setter with null, which raises
 * PropertyChanged and disposes the old command if it is IDisposable. Dispose adds no cleanup of
 * its own and defers to the base on both paths.
 */
namespace JalnoNor.Interop
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using ManagedUI.Interop;

    public class DialogViewModelBase5:ManagerViewModelBase, IDisposable
    {
        /// <summary>
        /// The base constructor runs first and creates the handle NativeModel reads; the lambdas
        /// only dereference it when a command executes, not here.
        /// </summary>
        public unsafe DialogViewModelBase5(global::ISolidsAlignToFaceManager* pNativeModel) : base(pNativeModel)
        {
            // OK, Cancel and Help each forward straight to the native manager.
            OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
            HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
        }

        [DisplayName("OK")]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
            private set
            {

                if (value != null)
                {
                    // The registration sits before the change test, so every non-null assignment,
                    // even of the same instance, adds one more entry to the combined destroyer;
                    // the null assignment made by that destroyer registers nothing.
                    RegisterCommandDestroyer(p => this.OKCommand = p);
                }
                var oldValue = m_OKCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_OKCommand = value;
                    // The event fires before the old command is disposed, so listeners learn of
                    // the switch while the old instance is still intact.
                    RaisePropertyChanged("OKCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_OKCommand = null;

        [DisplayName("Cancel")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
            private set
            {

                if (value != null)
                {
                    RegisterCommandDestroyer(p => this.CancelCommand = p);
                }
                var oldValue = m_CancelCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_CancelCommand = value;
                    RaisePropertyChanged("CancelCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_CancelCommand = null;

        [DisplayName("Help")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
            private set
            {

                if (value != null)
                {
                    RegisterCommandDestroyer(p => this.HelpCommand = p);
                }
                var oldValue = m_HelpCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    m_HelpCommand = value;
                    RaisePropertyChanged("HelpCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        private ICommand m_HelpCommand = null;

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bDisposing)
        {
            // The base releases only when bDisposing is true; the false branch reaches it too but
            // does nothing there.
            if (bDisposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private void InternalRelease()
        {
        }

        private void InternalFinalize()
        {
        }
    }
}
