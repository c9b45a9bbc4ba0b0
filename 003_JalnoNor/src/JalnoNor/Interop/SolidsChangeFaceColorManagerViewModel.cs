namespace JalnoNor.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    /// <summary>
    /// SolidsChangeFaceColorManagerViewModel class.
    /// </summary>
    public partial class SolidsChangeFaceColorManagerViewModel : global::JalnoNor.Interop.StandardCommandViewModel {
        
        /// <summary>
        /// Indicates if object disposed.
        /// </summary>
        private bool m_IsDisposed;
        
        /// <summary>
        /// The property getter action holder.
        /// </summary>
        private System.Windows.Input.ICommand m_OKNewCommand;
        
        /// <summary>
        /// The property getter action holder.
        /// </summary>
        private System.Windows.Input.ICommand m_SetOperationTypeCommand;
        
        /// <summary>
        /// The property getter action holder.
        /// </summary>
        private System.Windows.Input.ICommand m_SelectColorCommand;
        
        /// <summary>
        /// Gets the public read-only property.
        /// </summary>
        [DisplayNameAttribute("OKNew")]
        public System.Windows.Input.ICommand OKNewCommand {
            get {
                return this.m_OKNewCommand;
            }
            private set {
                if ((value != null)) {
                    // Register destroyer for the command.
                    base.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.OKNewCommand = command));
                }
                if ((this.m_OKNewCommand != value)) {
                    System.Windows.Input.ICommand tempVar = this.m_OKNewCommand;
                    this.m_OKNewCommand = value;
                    // Property changing.
                    this.RaisePropertyChanged("OKNewCommand");
                    System.IDisposable tempVar2 = (tempVar as System.IDisposable);
                    if ((tempVar2 != null)) {
                        tempVar2.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Gets the public read-only property.
        /// </summary>
        [DisplayNameAttribute("SetOperationType")]
        public System.Windows.Input.ICommand SetOperationTypeCommand {
            get {
                return this.m_SetOperationTypeCommand;
            }
            private set {
                if ((value != null)) {
                    // Register destroyer for the command.
                    base.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.SetOperationTypeCommand = command));
                }
                if ((this.m_SetOperationTypeCommand != value)) {
                    System.Windows.Input.ICommand tempVar3 = this.m_SetOperationTypeCommand;
                    this.m_SetOperationTypeCommand = value;
                    // Property changing.
                    this.RaisePropertyChanged("SetOperationTypeCommand");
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
        [DisplayNameAttribute("SelectColor")]
        public System.Windows.Input.ICommand SelectColorCommand {
            get {
                return this.m_SelectColorCommand;
            }
            private set {
                if ((value != null)) {
                    // Register destroyer for the command.
                    base.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.SelectColorCommand = command));
                }
                if ((this.m_SelectColorCommand != value)) {
                    System.Windows.Input.ICommand tempVar5 = this.m_SelectColorCommand;
                    this.m_SelectColorCommand = value;
                    // Property changing.
                    this.RaisePropertyChanged("SelectColorCommand");
                    System.IDisposable tempVar6 = (tempVar5 as System.IDisposable);
                    if ((tempVar6 != null)) {
                        tempVar6.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Handles SetOperationTypeCommand command.
        /// </summary>
        private void OnSetOperationTypeCommand(int value) {
            this.OperationType = value;
        }
        
        /// <summary>
        /// Destroys all the wrappers created within the instance.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
        protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool A_0) {
            if (A_0) {
                try {
                    if (!(this.m_IsDisposed)) {
                        this.m_IsDisposed = true;
                    }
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
