/*
 * Adds OK, Cancel and Help command properties on top of VariableFilletViewModelBase, each a
 * read-only view of a private field. For each command, a destroyer clears the field, raises
 * PropertyChanged with the property's name and then disposes the old command if it implements
 * IDisposable. Dispose(bool) records its own disposed flag and always forwards to the base Dispose
 * with the same argument.
 */
namespace JalnoNor.ViewModels
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using global::System.ComponentModel;
    using global::System.Windows.Input;
    using global::ManagedUI.Interop;

    /// <summary>
    /// Base class for all view models' dialog operation commands (OK, Cancel, Help) ... just so we don't have to repeat them.
    /// </summary>
    public class CommandDialogViewModel4 : ManagedUI.Interop.VariableFilletViewModelBase, IDisposable
    {
        /// <summary>
        /// Private to this class, so it is separate from any flag the base keeps; it is set on the
        /// first Dispose(true) but does not stop later calls from reaching the base.
        /// </summary>
        bool m_IsDisposed;

        /// <summary>
        /// OK command.
        /// </summary>
        ICommand m_OKCommand;
        /// <summary>
        /// Cancel command.
        /// </summary>
        ICommand m_CancelCommand;
        /// <summary>
        /// Help command.
        /// </summary>
        ICommand m_HelpCommand;

        /// <summary>
        /// OK command.
        /// </summary>
        [DisplayName("OKCommand")]
        public System.Windows.Input.ICommand OKCommand
        {
            get
            {
                // Returns null once DestroyOKCommandProperty has run.
                return this.m_OKCommand;
            }
        }
        void DestroyOKCommandProperty()
        {
            // Sets the inherited flag and leaves it set; nothing in this method clears it again.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_OKCommand;
            // The field is cleared before the notification, so a binding that re-reads OKCommand
            // gets null rather than a command that is about to be disposed.
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            // If the command doesn't implement IDisposable, or the field was already null, the as
            // cast yields null and the using block does nothing.
            using (model as global::System.IDisposable)
            {
            }
        }

        /// <summary>
        /// Cancel command.
        /// </summary>
        [DisplayName("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
        }
        void DestroyCancelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            using (model as global::System.IDisposable)
            {
            }
        }

        /// <summary>
        /// Help command.
        /// </summary>
        [DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
        }
        void DestroyHelpCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            using (model as global::System.IDisposable)
            {
            }
        }

        [HandleProcessCorruptedStateExceptions]
        override protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    // In a finally so the base cleanup runs even if the flag step throws.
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
    }
}
