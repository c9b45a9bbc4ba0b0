/*
 * Exposes OK, Cancel and Help commands as read-only bindable properties on a
 * ViewModelBase5-derived dialog model. Each property has a destroyer that clears its backing
 * field, announces the change, and then disposes the old command if it can be disposed. Dispose
 * sets a one-time flag and then passes control to the base class, whose disposing path runs
 * registered destroyers and releases the native handles.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

#pragma warning disable IDE0031 // Use null propagation
#pragma warning disable IDE0090 // Simplify 'new' expression

namespace JalnoNor.ViewModels
{
    public class DialogViewModel3 : ViewModelBase5, IDisposable
    {
        #region IDisposable Support

        /// <summary>
        /// Set on the first Dispose(true); a later Dispose(true) leaves it unchanged but still
        /// reaches the base.
        /// </summary>
        private bool m_IsDisposed = false;

        private ICommand m_OKCommand = null;
        private ICommand m_CancelCommand = null;
        private ICommand m_HelpCommand = null;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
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
                    // Sits in finally so the base cleanup runs even if the block above throws.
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
                    // The base only does work when disposing is true, so this path releases
                    // nothing.
                    base.Dispose(false);
                }
            }
        }

        [System.ComponentModel.DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        /// <summary>
        /// Clears the field before raising PropertyChanged, so bindings re-read null rather than a
        /// command that is about to be disposed. The Cancel and Help destroyers follow the same
        /// order.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand temp = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            IDisposable disposable = temp as IDisposable;
            if (disposable != null) disposable.Dispose();
            GC.KeepAlive(this);
        }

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
            IDisposable disposable = temp as IDisposable;
            if (disposable != null) disposable.Dispose();
            GC.KeepAlive(this);
        }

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
            IDisposable disposable = temp as IDisposable;
            if (disposable != null) disposable.Dispose();
            GC.KeepAlive(this);
        }

        #endregion //IDisposable Support  
    }
}
