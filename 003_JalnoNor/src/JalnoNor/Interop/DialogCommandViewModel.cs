/*
 * Exposes OK, Cancel and Help as bindable ICommand properties over the native remove-faces manager
 * that the NativeModelViewModel base holds. Each command reaches the manager through NativeModel
 * only when it executes, so the pointer is read at that moment rather than captured at
 * construction. Every non-null assignment to a command property registers a destroyer with the
 * base. The base's Dispose(true) calls those destroyers with null, which empties each property,
 * raises PropertyChanged for it and disposes the command it held.
 */
namespace JalnoNor.Interop
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;

    public class DialogCommandViewModel : ManagedUI.Interop.NativeModelViewModel, IDisposable
    {
        /// <summary>
        /// The base constructor has already wrapped pNativeModel by the time this body runs. Each
        /// assignment below goes through its private setter, so all three destroyers are registered
        /// before the constructor returns.
        /// </summary>
        public unsafe DialogCommandViewModel(ISolidsRemoveFacesManager* pNativeModel)
            : base(pNativeModel)
        {
            // OK, Cancel and Help each forward straight to the native manager.
            this.OKCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
            this.CancelCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnCancelCommand());
            this.HelpCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnHelpCommand());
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
                // A null value, which is what the base passes during disposal, registers nothing.
                // A second non-null assignment would add a second destroyer, which is harmless:
                // the first one has already nulled the field, so the second finds nothing to
                // change.
                if(value != null)
                {
                    RegisterCommandDestroyer(command => this.OKCommand = command);
                }
                ICommand oldValue = this.m_OKCommand;
                // Reference comparison: assigning the current instance again raises no event and
                // disposes nothing.
                if(!object.ReferenceEquals(oldValue, value))
                {
                    this.m_OKCommand = value;
                    this.RaisePropertyChanged("OKCommand");
                    // The replaced command is disposed only if it implements IDisposable, and only
                    // after the field holds the new value and PropertyChanged has been raised.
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
            if(bDisposing)
            {
                // This class holds no resources of its own, so both branches just pass the flag to
                // NativeModelViewModel.Dispose, which releases only when the flag is true.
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
