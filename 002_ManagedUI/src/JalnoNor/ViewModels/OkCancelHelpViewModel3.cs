/*
 * Exposes OK, Cancel and Help commands as read-only properties on a view model built over a native
 * model, with one teardown method per command. Each teardown method clears its field and announces
 * the change, so bound controls re-read the property and get null. Only then does it dispose the
 * old command, and only if that command is disposable. Disposal marks this instance and always
 * hands on to the base class, whichever way it is called.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
    public class OkCancelHelpViewModel3 : NativeModelViewModel3, IDisposable
    {
        #region Private Data Members

        private bool m_IsDisposed;

        private ICommand m_OKCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        #endregion

        #region IDisposable Methods

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // When called from Dispose(), the flag is set inside try so base.Dispose(true) still
            // runs in finally even if this step throws. The finalizer path skips the flag.
            if (A_0)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(A_0);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(A_0);
                }
            }
        }

        #endregion

        #region Public Properties

        #region OKCommand
        [System.ComponentModel.DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        private void DestroyOKCommandProperty()
        {
            // The shared base flag is set first and stays set after this method returns.
            m_InPropertyDestroyer = true;

            ICommand temp = m_OKCommand;
            m_OKCommand = null;

            // Listeners are told first so they read null and drop the old command before it is
            // disposed below. A command that is not IDisposable is simply dropped.
            RaisePropertyChanged("OKCommand");

            if (temp is IDisposable)
                (temp as IDisposable).Dispose();
        }
        #endregion

        #region CancelCommand
        [System.ComponentModel.DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get { return m_CancelCommand; }
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand temp = m_CancelCommand;
            m_CancelCommand = null;

            RaisePropertyChanged("CancelCommand");

            if (temp is IDisposable)
                (temp as IDisposable).Dispose();
        }
        #endregion

        #region HelpCommand
        [System.ComponentModel.DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get { return m_HelpCommand; }
        }

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand temp = m_HelpCommand;
            m_HelpCommand = null;

            RaisePropertyChanged("HelpCommand");

            if (temp is IDisposable)
                (temp as IDisposable).Dispose();
        }
        #endregion

        #endregion
    }
}
