/*
 * Wraps a native draft-to-edge manager pointer in a view model that exposes OK, Cancel and Help as
 * bindable commands. The constructor passes the pointer to the base class. It then builds one
 * DelegateCommand per button, and each command calls into the manager through NativeModel only
 * when it executes. Each command setter registers a destroyer with the base class when given a
 * non-null value. Base teardown later assigns null through those same setters, which raises
 * PropertyChanged and disposes the old command if it is disposable.
 */
namespace JalnoNor.Interop
{
    public class CommandDialogViewModel3: ManagedUI.Interop.NativeModelViewModel4, System.IDisposable
    {
        #region Fields
        private System.Windows.Input.ICommand m_OKCommand;
        private System.Windows.Input.ICommand m_CancelCommand;
        private System.Windows.Input.ICommand m_HelpCommand;
        #endregion
        #region Constructors and Finalizers
        public unsafe CommandDialogViewModel3(global::ISolidsDraftToEdgeManager* pNativeModel)
            : base(pNativeModel)
        {
            // OK, Cancel and Help each forward straight to the native manager.
            this.OKCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
            this.CancelCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnCancelCommand());
            this.HelpCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnHelpCommand());
        }
        private void ReleaseManagedState()
        {
        }
        private void ReleaseNativeState()
        {
        }
        #endregion
        #region Methods and Operators
        [System.ComponentModel.DisplayName("OK")]
        public System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
            private set
            {
                // Registration happens before the identity check. A null value, as teardown sends,
                // registers nothing. Each non-null assignment adds one more destroyer, and an
                // extra destroyer finds the field already null at teardown and changes nothing.
                if (((object) value) != null)
                {
                    this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.OKCommand = command));
                }
                System.Windows.Input.ICommand s = this.m_OKCommand;
                System.IDisposable e;
                // Casting to object forces a reference comparison, so assigning the instance
                // already held skips the notification and the disposal.
                if (((object) s) != ((object) value))
                {
                    System.Windows.Input.ICommand t = s;
                    this.m_OKCommand = value;
                    // The field is updated and listeners are told before the old command is
                    // disposed, so a binding that re-reads OKCommand on the event gets the new
                    // instance.
                    this.RaisePropertyChanged("OKCommand");
                    // Commands need not be disposable; only one that implements IDisposable is
                    // disposed here.
                    e = (t as System.IDisposable);
                    if (e != null)
                    {
                        e.Dispose();
                    }
                }
                // Keeps this object reachable until the setter has finished with its field and the
                // base registration.
                System.GC.KeepAlive(this);
            }
        }
        [System.ComponentModel.DisplayName("Cancel")]
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
            private set
            {
                if (((object) value) != null)
                {
                    this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.CancelCommand = command));
                }
                System.Windows.Input.ICommand s = this.m_CancelCommand;
                System.IDisposable e;
                if (((object) s) != ((object) value))
                {
                    System.Windows.Input.ICommand t = s;
                    this.m_CancelCommand = value;
                    this.RaisePropertyChanged("CancelCommand");
                    e = (t as System.IDisposable);
                    if (e != null)
                    {
                        e.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        [System.ComponentModel.DisplayName("Help")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
            private set
            {
                if (((object) value) != null)
                {
                    this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.HelpCommand = command));
                }
                System.Windows.Input.ICommand s = this.m_HelpCommand;
                System.IDisposable e;
                if (((object) s) != ((object) value))
                {
                    System.Windows.Input.ICommand t = s;
                    this.m_HelpCommand = value;
                    this.RaisePropertyChanged("HelpCommand");
                    e = (t as System.IDisposable);
                    if (e != null)
                    {
                        e.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            // Both paths end in the base Dispose. There the disposing path runs the registered
            // destroyers, and the finalizer path does not touch managed members.
            if (A_0)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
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
