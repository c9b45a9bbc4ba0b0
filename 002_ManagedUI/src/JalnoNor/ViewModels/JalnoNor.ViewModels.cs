/*
 * Declares a fillets dialog view model that adds preview and OK-new commands, a preview flag and a
 * radius value to the OK/Cancel/Help dialog base. Each member has a destroyer that marks teardown,
 * clears the field, announces the change and then disposes the old object. Disposal sets this
 * class's flag and forwards through DialogViewModelBase6 to NativeViewModelBase9. On a true call,
 * that base runs registered destroyers and then releases the observer and model handles.
 */
namespace JalnoNor.ViewModels {
    using ManagedUI.Interop;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Windows.Input;
    using System.Windows;
    using System;
    
    public class SolidsModifySolidFilletsManagerViewModel : DialogViewModelBase6 {
        
        private bool m_IsDisposed;
        
        private System.Windows.Input.ICommand m_PreviewCommand;
        
        private void DestroyPreviewCommandProperty() {
            // Sets the flag shared through the base class before teardown starts. Nothing in this
            // class sets it back to false.
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand destroyed = this.m_PreviewCommand;
            // The field is nulled before PropertyChanged is raised. A listener that re-reads
            // PreviewCommand then sees null rather than an object about to be disposed.
            this.m_PreviewCommand = null;
            this.RaisePropertyChanged("PreviewCommand");
            // Commands are typed as ICommand, so disposal happens only when the concrete object
            // also implements IDisposable. Otherwise the as-cast yields null and the reference is
            // just dropped.
            System.IDisposable disposable = (destroyed as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("PreviewCommand")]
        public System.Windows.Input.ICommand PreviewCommand {
            get {
                return this.m_PreviewCommand;
            }
        }
        
        private System.Windows.Input.ICommand m_OKNewCommand;
        
        private void DestroyOKNewCommandProperty() {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand destroyed = this.m_OKNewCommand;
            this.m_OKNewCommand = null;
            this.RaisePropertyChanged("OKNewCommand");
            System.IDisposable disposable = (destroyed as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("OKNewCommand")]
        public System.Windows.Input.ICommand OKNewCommand {
            get {
                return this.m_OKNewCommand;
            }
        }
        
        private ManagedUI.Interop.EditableBoolViewModel m_Preview;
        
        private void DestroyPreviewProperty() {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel destroyed = this.m_Preview;
            this.m_Preview = null;
            this.RaisePropertyChanged("Preview");
            // EditableBoolViewModel is disposed directly. A field that is already null, for
            // example after an earlier destroy, skips the call.
            if ((destroyed != null)) {
                destroyed.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        private ManagedUI.Interop.EditableDoubleViewModel m_Radius;
        
        private void DestroyRadiusProperty() {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel destroyed = this.m_Radius;
            this.m_Radius = null;
            this.RaisePropertyChanged("Radius");
            if ((destroyed != null)) {
                destroyed.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
            // A true call continues to base.Dispose in the finally whether or not this is the
            // first call. The flag only records that disposal has begun.
            if (A_0) {
                try {
                    if ((this.m_IsDisposed == false)) {
                        this.m_IsDisposed = true;
                    }
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                // On the finalizer path nothing is released here. NativeViewModelBase9.Dispose
                // acts only when its argument is true, so the false chain does no work.
                try {
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
}
