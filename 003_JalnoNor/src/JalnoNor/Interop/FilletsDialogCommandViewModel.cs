/*
 * Gives a dialog over a native solid-fillets manager its OK, Cancel and Help commands, bound as
 * ICommand properties on top of NativeFilletsViewModelBase. The command lambdas dereference
 * NativeModel each time they run, so they reach whatever pointer the base's handle holds at that
 * moment. Each setter hands the base a delegate that sets the same property. At Dispose(true) the
 * base calls these delegates with null, so every command property is emptied, announced through
 * PropertyChanged, and its old command disposed.
 */
namespace JalnoNor.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    public class FilletsDialogCommandViewModel : ManagedUI.Interop.NativeFilletsViewModelBase, IDisposable
    {
        /// <summary>
        /// The base constructor runs first and creates the manager handle that the lambdas below
        /// reach through NativeModel.
        /// </summary>
        public unsafe FilletsDialogCommandViewModel(ISolidsRemoveSolidFilletsManager* pNativeModel)
            : base(pNativeModel)
        {
            // OK, Cancel and Help each forward straight to the native manager.
            this.OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            this.CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
            this.HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
        }

        #region m_OKCommand
        private ICommand m_OKCommand;
        [DisplayName("OK")]
        public ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
            private set
            {
                // Skipped for null, which is how the base's destroyer calls this setter, so
                // disposal never registers new delegates. Each non-null assignment appends one
                // more delegate to the base's multicast destroyer.
                if(value != null)
                {
                    RegisterCommandDestroyer(command => this.OKCommand = command);
                }
                ICommand oldValue = this.m_OKCommand;
                // Setting the same reference again is a no-op: no event and no disposal.
                if(!object.ReferenceEquals(oldValue, value))
                {
                    this.m_OKCommand = value;
                    this.RaisePropertyChanged("OKCommand");
                    // A command that does not implement IDisposable is simply dropped. One that
                    // does is disposed after the new value is stored and announced.
                    IDisposable disposable = oldValue as IDisposable;
                    if(disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                // Keeps this view model reachable until the setter has finished.
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region m_CancelCommand
        private ICommand m_CancelCommand;
        [DisplayName("Cancel")]
        public ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
            private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer(command => this.CancelCommand = command);
                }
                ICommand oldValue = this.m_CancelCommand;
                if(!object.ReferenceEquals(oldValue, value))
                {
                    this.m_CancelCommand = value;
                    this.RaisePropertyChanged("CancelCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if(disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region m_HelpCommand
        private ICommand m_HelpCommand;
        [DisplayName("Help")]
        public ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
            private set
            {
                if(value != null)
                {
                    RegisterCommandDestroyer(command => this.HelpCommand = command);
                }
                ICommand oldValue = this.m_HelpCommand;
                if(!object.ReferenceEquals(oldValue, value))
                {
                    this.m_HelpCommand = value;
                    this.RaisePropertyChanged("HelpCommand");
                    IDisposable disposable = oldValue as IDisposable;
                    if(disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            // There is nothing to release at this level. The flag goes unchanged to
            // NativeFilletsViewModelBase.Dispose, which acts only when it is true.
            if(bDisposing)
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
    }
}
