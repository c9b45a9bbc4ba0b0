/*
 * Extends the native-model base view model with read-only OK, Cancel and Help command properties
 * and links its own disposal to the base's. Each command lives in a backing field and has a
 * destroyer. The destroyer nulls the field, raises PropertyChanged for that name, and then
 * disposes the old value if it is disposable. Dispose(true) first marks this level disposed and
 * then, through a finally block, hands on to the base, which runs registered destroyers and
 * releases the native handles.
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
    
    
    public class CommandDialogViewModel2 : ManagedUI.Interop.NativeModelViewModel2, IDisposable {
        /// <summary>
        /// Private to this level and distinct from the base's flag of the same name; only OnDispose
        /// here sets it.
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
        /// The field is cleared and the change raised before disposal, so a binding that re-reads
        /// OKCommand on the notification receives null rather than a disposed command.
        /// </summary>
        private void DestroyOKCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand OldValue = this.m_OKCommand;
            this.m_OKCommand = default(ICommand);
            this.RaisePropertyChanged("OKCommand");
            // A command that does not implement IDisposable yields null here and is dropped
            // without being disposed.
            IDisposable DisposableValue = OldValue as IDisposable;
            if ((DisposableValue != null)) {
                DisposableValue.Dispose();
            }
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
        /// For true, the finally makes base.Dispose(true) run even if OnDispose throws. For false
        /// only base.Dispose(false) is called, and the base Dispose does nothing for that value.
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
