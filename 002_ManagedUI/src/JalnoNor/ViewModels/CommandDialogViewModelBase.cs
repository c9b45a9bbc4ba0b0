/*
 * Adds OK, Cancel and Help command properties to the solid-position view-model base. Each command
 * field has a getter and a Destroy...Property method that clears it, tells bindings, and then
 * disposes the old command. Dispose(true) sets a local flag and then always hands off to the base,
 * whose CleanUp, observer and native-model release do the real teardown.
 */
namespace JalnoNor.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using ManagedUI.Interop;

    public class CommandDialogViewModelBase : NativeModelViewModelBase2, IDisposable
    {
        private bool m_IsDisposed;
        private ICommand m_OKCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }

        /// <summary>
        /// Bindings are notified while the old command is still alive. Listeners reading OKCommand
        /// in response already get null. The old object is disposed last, and only if it implements
        /// IDisposable. A plain ICommand is simply dropped.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // Marks for the base class that a property is being torn down. The flag is never
            // cleared here.
            m_InPropertyDestroyer = true;
            var value = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            if (value is IDisposable)
                ((IDisposable)value).Dispose();
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                        m_IsDisposed = true;
                }
                finally
                {
                    // Runs in finally, so the base class releases its destroyers, observer handle
                    // and native model even if the flag update above throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path nothing is done in this class. The flag is left alone, and
                // the false value is passed straight through.
                base.Dispose(false);
            }
        }
    }

}
