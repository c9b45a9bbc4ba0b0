namespace JalnoNor.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    /// <summary>
    /// SolidCommandViewModel class.
    /// </summary>
    public class SolidCommandViewModel : global::ManagedUI.Interop.ManagedViewModelBase, System.IDisposable {
        
        /// <summary>
        /// The property getter action holder.
        /// </summary>
        private System.Windows.Input.ICommand m_OKCommand;
        
        /// <summary>
        /// The property getter action holder.
        /// </summary>
        private System.Windows.Input.ICommand m_CancelCommand;
        
        /// <summary>
        /// The property getter action holder.
        /// </summary>
        private System.Windows.Input.ICommand m_HelpCommand;
        
        /// <summary>
        /// The three commands are built here, so each setter below runs once with a non-null value
        /// and registers its own destroyer with the base.
        /// </summary>
        public unsafe SolidCommandViewModel(global::ISolidsCircularPatternManager* pNativeModel) : 
                base(pNativeModel) {
            // OK, Cancel and Help each forward straight to the native manager.
            this.OKCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
            this.CancelCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnCancelCommand());
            this.HelpCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnHelpCommand());
        }
        
        /// <summary>
        /// Gets the public read-only property.
        /// </summary>
        [DisplayNameAttribute("OK")]
        public System.Windows.Input.ICommand OKCommand {
            get {
                return this.m_OKCommand;
            }
            private set {
                // A null value registers nothing, so when a destroyer sets the property back to
                // null it adds no further destroyer entries.
                if ((value != null)) {
                    // Register destroyer for the command.
                    base.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.OKCommand = command));
                }
                // ICommand is an interface, so != compares references: assigning the same command
                // again neither raises a notice nor disposes it.
                if ((this.m_OKCommand != value)) {
                    System.Windows.Input.ICommand tempVar = this.m_OKCommand;
                    this.m_OKCommand = value;
                    // Property changing.
                    this.RaisePropertyChanged("OKCommand");
                    // The replaced command is disposed after the notice, and only when it
                    // implements IDisposable; any other command is simply dropped.
                    System.IDisposable tempVar2 = (tempVar as System.IDisposable);
                    if ((tempVar2 != null)) {
                        tempVar2.Dispose();
                    }
                }
                // Keeps this instance reachable until the setter has returned.
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Gets the public read-only property.
        /// </summary>
        [DisplayNameAttribute("Cancel")]
        public System.Windows.Input.ICommand CancelCommand {
            get {
                return this.m_CancelCommand;
            }
            private set {
                if ((value != null)) {
                    // Register destroyer for the command.
                    base.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.CancelCommand = command));
                }
                if ((this.m_CancelCommand != value)) {
                    System.Windows.Input.ICommand tempVar3 = this.m_CancelCommand;
                    this.m_CancelCommand = value;
                    // Property changing.
                    this.RaisePropertyChanged("CancelCommand");
                    System.IDisposable tempVar4 = (tempVar3 as System.IDisposable);
                    if ((tempVar4 != null)) {
                        tempVar4.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Gets the public read-only property.
        /// </summary>
        [DisplayNameAttribute("Help")]
        public System.Windows.Input.ICommand HelpCommand {
            get {
                return this.m_HelpCommand;
            }
            private set {
                if ((value != null)) {
                    // Register destroyer for the command.
                    base.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.HelpCommand = command));
                }
                if ((this.m_HelpCommand != value)) {
                    System.Windows.Input.ICommand tempVar5 = this.m_HelpCommand;
                    this.m_HelpCommand = value;
                    // Property changing.
                    this.RaisePropertyChanged("HelpCommand");
                    System.IDisposable tempVar6 = (tempVar5 as System.IDisposable);
                    if ((tempVar6 != null)) {
                        tempVar6.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Destroys all the wrappers created within the instance.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
        protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool A_0) {
            // Both branches forward the same flag to the base; the base call sits in a finally
            // block, so an exception cannot skip it.
            if (A_0) {
                try {
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                try {
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
}
