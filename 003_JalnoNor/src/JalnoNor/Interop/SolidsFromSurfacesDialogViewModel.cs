/*
 * Presents an ISolidsFromSurfacesManager to a command-binding UI as OK, Cancel and Help commands,
 * each of which calls the matching handler on the native manager when executed. The base class
 * owns the native pointer, the change notification and the teardown. Every command setter here
 * registers itself with the base so that disposal can set the property back to null. Construction
 * must go through the pointer constructor, and Dispose hands all cleanup to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.Interop {
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using ManagedUI.Interop;

    public class SolidsFromSurfacesDialogViewModel : SolidsFromSurfacesManagerBaseViewModel, IDisposable {

        private ICommand m_OKCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// The base constructor runs first and wraps pNativeModel in a handle, so NativeModel is
        /// valid by the time these lambdas exist; each lambda reads NativeModel only when the
        /// command executes.
        /// </summary>
        public unsafe SolidsFromSurfacesDialogViewModel(ISolidsFromSurfacesManager* pNativeModel)
            : base(pNativeModel) {
            OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
            HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
        }

        [DisplayName("OK")]
        public ICommand OKCommand {
            get { return this.m_OKCommand; }
            private set {
                // Any non-null assignment adds this setter to the base's destroyer chain, which
                // later calls it with null during disposal.
                if (value != null)
                    RegisterCommandDestroyer(command => this.OKCommand = command);
                if (m_OKCommand != value) {
                    ICommand oldValue = m_OKCommand;
                    m_OKCommand = value;
                    RaisePropertyChanged("OKCommand");
                    // The replaced command is disposed only if it implements IDisposable, because
                    // ICommand itself does not require it.
                    var id = oldValue as IDisposable;
                    if (id != null)
                        id.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Cancel")]
        public ICommand CancelCommand {
            get { return this.m_CancelCommand; }
            private set {
                if (value != null)
                    RegisterCommandDestroyer(command => this.CancelCommand = command);
                if (m_CancelCommand != value) {
                    ICommand oldValue = m_CancelCommand;
                    m_CancelCommand = value;
                    RaisePropertyChanged("CancelCommand");
                    var id = oldValue as IDisposable;
                    if (id != null)
                        id.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Help")]
        public ICommand HelpCommand {
            get { return this.m_HelpCommand; }
            private set {
                if (value != null)
                    RegisterCommandDestroyer(command => this.HelpCommand = command);
                if (m_HelpCommand != value) {
                    ICommand oldValue = m_HelpCommand;
                    m_HelpCommand = value;
                    RaisePropertyChanged("HelpCommand");
                    var id = oldValue as IDisposable;
                    if (id != null)
                        id.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        // Protected implementation of Dispose pattern. 

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Both branches pass disposing through unchanged, so the inherited destroyer chain is
            // what clears these three commands.
            if (disposing) {
                base.Dispose(true);
            } else {
                base.Dispose(false);
            }
        }

    }
}
