/*
 * Adds a dialog layer to NativeViewModelBase14 with three read-only command properties: OKCommand,
 * CancelCommand and HelpCommand. Each command field is read only by its getter. Its private
 * destroyer clears the field, raises PropertyChanged for it, and then disposes the old command if
 * that command implements IDisposable. Dispose(true) marks this layer as disposed and always hands
 * off to the base Dispose. The base runs any registered property destroyers and then releases its
 * observer and native model handles.
 */
#pragma warning disable CS1591

namespace JalnoNor.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    
    /// <summary>
    /// class to derive from and add ManagedUI properties to.
    /// </summary>
    public class DialogViewModelBase8 : global::ManagedUI.Interop.NativeViewModelBase14, global::System.IDisposable
    {
        
        #region Private fields
        /// <summary>
        /// Independent of the base class's private flag of the same name. Only this layer's Dispose
        /// writes it, and the only read is that method's guard.
        /// </summary>
        private bool m_IsDisposed;
        private global::System.Windows.Input.ICommand m_OKCommand;
        private global::System.Windows.Input.ICommand m_CancelCommand;
        private global::System.Windows.Input.ICommand m_HelpCommand;
        #endregion
        #region Properties
        /// <summary>
        /// Gets the value OKCommand property.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("OKCommand")]
        public global::System.Windows.Input.ICommand OKCommand
        {
            get
            {
                // Returns whatever the field holds, which is null once DestroyOKCommandProperty
                // has run.
                return this.m_OKCommand;
            }
        }
        /// <summary>
        /// Destroys the OKCommand property.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // Records on the shared base-class flag that a property teardown is under way. This
            // method does not clear it afterwards.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_OKCommand;
            // The field is cleared before PropertyChanged is raised. A listener that re-reads
            // OKCommand during the event therefore gets null rather than a command about to be
            // disposed.
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            // ICommand does not require IDisposable. The as-cast yields null for a non-disposable
            // command and for an already-null field, and both cases skip Dispose.
            global::System.IDisposable disposableOldOKCommand = (old as global::System.IDisposable);
            if ((disposableOldOKCommand != null))
            {
                disposableOldOKCommand.Dispose();
            }
            // Keeps this instance reachable until teardown finishes, so finalization cannot
            // overlap the work on its fields.
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the value CancelCommand property.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("CancelCommand")]
        public global::System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
        }
        /// <summary>
        /// Destroys the CancelCommand property.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            // Same teardown order as DestroyOKCommandProperty: set the flag, clear the field,
            // notify, then dispose the old command.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            global::System.IDisposable disposableOldCancelCommand = (old as global::System.IDisposable);
            if ((disposableOldCancelCommand != null))
            {
                disposableOldCancelCommand.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the value HelpCommand property.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("HelpCommand")]
        public global::System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
        }
        /// <summary>
        /// Destroys the HelpCommand property.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            // HelpCommand teardown in the same order. A second call finds null, raises the
            // notification again and disposes nothing.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            global::System.IDisposable disposableOldHelpCommand = (old as global::System.IDisposable);
            if ((disposableOldHelpCommand != null))
            {
                disposableOldHelpCommand.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        #endregion
        #region Dispose and Utilities
        /// <summary>
        /// On the disposing path this sets this layer's flag once and then always calls
        /// base.Dispose(true) from the finally. Repeated calls therefore still reach the base each
        /// time.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // MarshalAs U1 on the parameter makes the bool cross to native callers as a single
            // byte.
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
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path has no work at this layer. The empty try keeps the same
                // shape, so base.Dispose(false) runs from the finally.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }
}

#pragma warning restore CS1591
