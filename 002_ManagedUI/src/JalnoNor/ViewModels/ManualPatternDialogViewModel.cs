/*
 * Extends the manual-pattern base view model with read-only OK, Cancel and Help commands and
 * chains its disposal into the base's. Each command is held in a private field. Its destroyer
 * clears the field, raises PropertyChanged under the command's name, and disposes the previous
 * value if it implements IDisposable. Dispose(true) flags this level disposed and then always
 * calls base.Dispose(true), where the registered destroyers run and the manual-pattern manager and
 * model observer handles are released.
 */
namespace JalnoNor.ViewModels {
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.CodeDom.Compiler;
    using System.Windows;
    using ManagedUI.Interop;
    using MCCoreBase.ViewModels;
    
    
    public class ManualPatternDialogViewModel : ManagedUI.Interop.ManualPatternViewModel, IDisposable {
        /// <summary>
        /// Separate from the base's private m_IsDisposed; it is set once by OnDispose.
        /// </summary>
        private bool m_IsDisposed;
        
        private ICommand m_OKCommand;
        
        private ICommand m_CancelCommand;
        
        private ICommand m_HelpCommand;
        
        private void OnDispose() {
            if ((this.m_IsDisposed == false)) {
                this.m_IsDisposed = true;
            }
        }
        
        private void InitEventDelegates() {
        }
        
        [DisplayNameAttribute("OKCommand")]
        public ICommand OKCommand {
            get {
                return this.m_OKCommand;
            }
        }
        
        /// <summary>
        /// Clears the field and notifies before disposing the old command, so anything reading
        /// OKCommand during the notification gets null, not a disposed object.
        /// </summary>
        private void DestroyOKCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand OldValue = this.m_OKCommand;
            this.m_OKCommand = default(ICommand);
            this.RaisePropertyChanged("OKCommand");
            // The as-cast returns null for non-disposable commands, which are then simply left to
            // the garbage collector.
            IDisposable DisposableValue = OldValue as IDisposable;
            if ((DisposableValue != null)) {
                DisposableValue.Dispose();
            }
            // Keeps this view model reachable until the destroyer has finished its work.
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("CancelCommand")]
        public ICommand CancelCommand {
            get {
                return this.m_CancelCommand;
            }
        }
        
        private void DestroyCancelCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand OldValue = this.m_CancelCommand;
            this.m_CancelCommand = default(ICommand);
            this.RaisePropertyChanged("CancelCommand");
            IDisposable DisposableValue = OldValue as IDisposable;
            if ((DisposableValue != null)) {
                DisposableValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("HelpCommand")]
        public ICommand HelpCommand {
            get {
                return this.m_HelpCommand;
            }
        }
        
        private void DestroyHelpCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand OldValue = this.m_HelpCommand;
            this.m_HelpCommand = default(ICommand);
            this.RaisePropertyChanged("HelpCommand");
            IDisposable DisposableValue = OldValue as IDisposable;
            if ((DisposableValue != null)) {
                DisposableValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// With true, the finally guarantees base.Dispose(true) runs after this level's flag is
        /// set, even if that step throws. With false the call passes straight to the base, which
        /// releases nothing for that value.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean A_0) {
            if ((A_0 == true)) {
                try {
                    this.OnDispose();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }
}
