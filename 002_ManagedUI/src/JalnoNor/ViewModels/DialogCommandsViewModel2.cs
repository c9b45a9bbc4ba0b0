/*
 * Exposes OK, Cancel and Help commands over ViewModelBase6, with one destroyer per command that
 * clears the field, notifies through ViewModelBase6.RaisePropertyChanged and disposes the old
 * command when it is IDisposable. Dispose(true) marks this class disposed and then runs
 * ViewModelBase6.Dispose(true), which invokes registered destroyers before disposing the observer
 * and native model handles.
 */
namespace JalnoNor.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using global::System.Windows.Input;
    using global::ManagedUI.Interop;

    public class DialogCommandsViewModel2 : ManagedUI.Interop.ViewModelBase6, IDisposable
    {
        bool m_IsDisposed;

        ICommand m_OKCommand;
        ICommand m_CancelCommand;
        ICommand m_HelpCommand;

        [DisplayName("OKCommand")]
        public ICommand OKCommand => m_OKCommand;

        private void DestroyOKCommandProperty()
        {
            // m_InPropertyDestroyer is ViewModelBase6's protected field; it stays true after this
            // method returns.
            m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = m_OKCommand;
            this.m_OKCommand = null;
            // Handlers run synchronously with this as sender, while the old command is still
            // alive.
            RaisePropertyChanged("OKCommand");
            using (model as global::System.IDisposable) { }
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand => m_CancelCommand;

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = m_CancelCommand;
            this.m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            using (model as global::System.IDisposable) { }
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand => m_HelpCommand;

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = m_HelpCommand;
            this.m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            using (model as global::System.IDisposable) { }
        }

        [HandleProcessCorruptedStateExceptions]
        override protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Reached from ViewModelBase6's public Dispose(), which calls this virtual override
            // with true.
            if (disposing)
                try {
                	if (!m_IsDisposed)
                	{
                		this.m_IsDisposed = true;
                	}
                }
                finally
                {
                    base.Dispose(true);
                }
            else
            {
                try
                {
                }
                finally
                {
                    // ViewModelBase6.Dispose(false) does nothing, so this path releases no
                    // resources.
                    base.Dispose(false);
                }
            }
        }
    }
}
