/*
 * Exposes three read-only ICommand properties for OK, Cancel and Help, each backed by a field and
 * paired with a private destroyer. Each destroyer clears its field, raises PropertyChanged for
 * that property, and then disposes the old command if it implements IDisposable. The destroyers
 * run at teardown when they are registered through the base class's RegisterPropertyDestroyer.
 * Dispose records the call here and always hands off to the base Dispose, which runs the
 * registered destroyers and releases the native handles.
 */
namespace JalnoNor.ViewModels
{
    public class CommandDialogViewModel3 : ManagedUI.Interop.ManagedViewModelBase, System.IDisposable
    {
        /// <summary>
        /// Set on the first Dispose(true). It is private to this class and separate from the base
        /// class's own flag of the same name.
        /// </summary>
        private bool m_IsDisposed;
        
        /// <summary>
        /// The getters return these fields as they are, so a binding reads null after the matching
        /// destroyer has run.
        /// </summary>
        private System.Windows.Input.ICommand m_OKCommand;
        
        private System.Windows.Input.ICommand m_CancelCommand;
        
        private System.Windows.Input.ICommand m_HelpCommand;
        
        [System.ComponentModel.DisplayName("OKCommand")]
        public System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
        }
        
        private void DestroyOKCommandProperty()
        {
            // Marks, through the base class's protected flag, that a property destroyer is
            // running.
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand old = this.m_OKCommand;
            // The field is cleared before the notification, so a listener that re-reads OKCommand
            // during PropertyChanged gets null rather than a command that is about to be disposed.
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            // ICommand does not extend IDisposable, so the old command is disposed only if its
            // concrete type implements it. Otherwise the reference is simply dropped.
            System.IDisposable disposableOld = (old as System.IDisposable);
            if ((disposableOld != null))
            {
                disposableOld.Dispose();
            }
            // Keeps this view model reachable until the teardown sequence has finished.
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayName("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
        }
        
        /// <summary>
        /// Same order as the OK destroyer. If m_CancelCommand is already null, listeners still get
        /// a CancelCommand notification and the dispose step is skipped.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand old = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            System.IDisposable disposableOld = (old as System.IDisposable);
            if ((disposableOld != null))
            {
                disposableOld.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.ComponentModel.DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
        }
        
        /// <summary>
        /// Same clear, notify, dispose order, applied to HelpCommand.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand old = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            System.IDisposable disposableOld = (old as System.IDisposable);
            if ((disposableOld != null))
            {
                disposableOld.Dispose();
            }
            System.GC.KeepAlive(this);
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            // The managed branch only records disposal. base.Dispose(true) sits in finally, so the
            // base teardown runs even if the try block throws.
            if (disposing)
            {
                try
                {
                    if ((this.m_IsDisposed == false))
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
                // With disposing false, the base Dispose shown does no work, so this branch only
                // forwards the call.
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
