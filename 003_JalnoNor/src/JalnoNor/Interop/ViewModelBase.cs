/*
 * Wraps a native ISolidsHoleAxisManager pointer in a view model that exposes bindable OK, Cancel
 * and Help commands. It relies on the base class for handle ownership, change notification and
 * teardown. Each command setter registers with the base's destroyer chain, so that Dispose(true)
 * sets it back to null and disposes the old command.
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

    public class ViewModelBase : SolidsHoleAxisManagerBaseViewModel, IDisposable {

        /// <summary>
        /// Leaves all three commands null. The base parameterless constructor only creates its
        /// destroyer list, so this instance has no native manager to call.
        /// </summary>
        public ViewModelBase() {
        }

        /// <summary>
        /// The base constructor runs first, wrapping pNativeModel in a handle before any lambda
        /// below can read NativeModel.
        /// </summary>
        public unsafe ViewModelBase(global::ISolidsHoleAxisManager* pNativeModel) : base(pNativeModel) {
            // OK, Cancel and Help each forward straight to the native manager.
            OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
            HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
        }

        private ICommand m_OKCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        [DisplayName("OK")]
        public ICommand OKCommand {
            get { return this.m_OKCommand; }
            private set {
                // Registration comes before the equality check, so it happens even when the
                // assigned value equals the current one.
                if (value != null)
                    RegisterCommandDestroyer(command => this.OKCommand = command);
                if (m_OKCommand != value) {
                    ICommand oldValue = m_OKCommand;
                    m_OKCommand = value;
                    RaisePropertyChanged("OKCommand");
                    // The old command is disposed only after PropertyChanged has fired, so
                    // listeners have moved to the new value before the old one is disposed.
                    var id = oldValue as IDisposable;
                    if (id != null)
                        id.Dispose();
                }
                // Keeps this object, and with it the handle the commands use, reachable until the
                // setter returns.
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
            // Forwards disposing unchanged; all release work, including clearing these commands,
            // happens in the base.
            if (disposing) {
                base.Dispose(true);
            } else {
                base.Dispose(false);
            }
        }

    }
}
