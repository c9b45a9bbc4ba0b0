/*
 * Exposes OK, Cancel and Help commands as read-only properties backed by private fields. Each
 * command has a private teardown method that clears its field, raises PropertyChanged for that
 * name and then disposes the old command if it implements IDisposable. The Dispose override
 * records the first disposing call in its own flag. It then passes the same flag to the base
 * Dispose from a finally block, so the base cleanup in ModelViewModelBase still runs if the local
 * step throws; that cleanup runs the registered destroyers and frees the native handles.
 */
namespace JalnoNor.ViewModels {
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using System.ComponentModel;
    
    using ManagedUI.Interop;
    using JalnoNor.ViewModels;
    
    
    /// <summary>
    /// Derived dialog view models such as SolidsModifySolidFeatureManagerViewModel route their
    /// Dispose calls through this class into ModelViewModelBase.
    /// </summary>
    public class DialogViewModelBase5 : global::ManagedUI.Interop.ModelViewModelBase, IDisposable {
        
        /// <summary>
        /// Belongs to this class alone and is separate from the fields of the same name in the base
        /// and derived classes; it is set on the first Dispose(true) and never cleared.
        /// </summary>
        bool m_IsDisposed = false;
        
        ICommand m_OKCommand;
        
        /// <summary>
        /// OK
        /// </summary>
        [DisplayName("OKCommand")]
        public ICommand OKCommand {
            get {
                return m_OKCommand;
            }
        }

        private void DestroyOKCommandProperty() {
            // Sets the protected base flag before teardown begins; this method never resets it to
            // false.
            m_InPropertyDestroyer = true;
            ICommand OKCommand = m_OKCommand;
            m_OKCommand = null;
            // Raising the notification before disposing lets bindings switch to null while the old
            // command is still alive. The local copy holds the reference after the field is
            // cleared.
            RaisePropertyChanged("OKCommand");
            // The as-cast yields null for a command that does not implement IDisposable, so such a
            // command is only dropped, not disposed.
            IDisposable disposableOKCommand = OKCommand as IDisposable;
            if ((disposableOKCommand != null)) {
                disposableOKCommand.Dispose();
            }
            // Keeps this instance reachable until the teardown has finished.
            GC.KeepAlive(this);
        }
        
        ICommand m_CancelCommand;
        
        /// <summary>
        /// Cancel
        /// </summary>
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand {
            get {
                return m_CancelCommand;
            }
        }
        
        private void DestroyCancelCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand cancelCommand = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            IDisposable disposableCancelCommand = cancelCommand as IDisposable;
            if ((disposableCancelCommand != null)) {
                disposableCancelCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        ICommand m_HelpCommand;
        
        /// <summary>
        /// Help
        /// </summary>
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand {
            get {
                return m_HelpCommand;
            }
        }
        
        private void DestroyHelpCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand helpCommand = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            IDisposable disposableHelpCommand = helpCommand as IDisposable;
            if ((disposableHelpCommand != null)) {
                disposableHelpCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Dispose
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    if (!m_IsDisposed) {
                        m_IsDisposed = true;
                    }
                }
                finally {
                    // Sits in a finally block so the base Dispose(true) runs even if the local
                    // flag step throws.
                    base.Dispose(true);
                }
            }
            else {
                // The finalizer path has no local work and forwards false, for which
                // ModelViewModelBase.Dispose does nothing.
                try {
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
}
