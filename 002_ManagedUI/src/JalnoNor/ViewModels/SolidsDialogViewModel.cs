/*
 * Dialog view model that exposes OK, Cancel and Help commands for binding. Each command has a
 * destroy method that clears its field, notifies listeners and then disposes the old command if it
 * implements IDisposable. These methods take no arguments and return nothing, so each fits the
 * Action that RegisterPropertyDestroyer accepts. Disposal sets a local flag and leaves the real
 * cleanup to InteropViewModelBase, which runs the registered destroyers and releases the native
 * handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
    /// <summary>
    /// Base class for dialog view models.
    /// </summary>
    public class SolidsDialogViewModel : InteropViewModelBase, IDisposable
    {
        /// <summary>
        /// Returns the OK command.
        /// </summary>
        [DisplayName("OKCommand")]
        public System.Windows.Input.ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        private void DestroyOKCommandProperty()
        {
            // Sets the shared base-class flag that marks a property teardown as under way.
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand okCommand = m_OKCommand;
            // The field is cleared before the notification, so a binding that re-reads OKCommand
            // while handling it gets null rather than a command that is about to be disposed.
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            // Only commands that implement IDisposable are disposed; any other command is simply
            // dropped once the field is cleared.
            if (okCommand is IDisposable disposable)
            {
                disposable.Dispose();
            }

            // Keeps this view model reachable until the teardown ends, so its finalizer cannot run
            // while the method is still using its fields.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the Cancel command.
        /// </summary>
        [DisplayName("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand
        {
            get { return m_CancelCommand; }
        }

        private void DestroyCancelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand cancelCommand = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            if (cancelCommand is IDisposable disposable)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the Help command.
        /// </summary>
        [DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get { return m_HelpCommand; }
        }

        private void DestroyHelpCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand helpCommand = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            if (helpCommand is IDisposable disposable)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        private bool m_IsDisposed = false;
        private System.Windows.Input.ICommand m_OKCommand = null;
        private System.Windows.Input.ICommand m_CancelCommand = null;
        private System.Windows.Input.ICommand m_HelpCommand = null;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if ( disposing )
            {
                try
                {
                    if ( !m_IsDisposed )
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Runs in finally, so the base class still runs destroyers and releases its
                    // native handles even if the local bookkeeping throws.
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
                    // Nothing is cleaned up locally on the finalizer path, and the base
                    // Dispose(false) also does no work when disposing is false.
                    base.Dispose(false);
                }
            }
        }
    }
}
