/*
 * Wraps a native solids feature manager as a bindable dialog view model with three commands, OK,
 * Cancel and Help, each calling the matching native handler. The constructor hands the pointer to
 * NativeViewModelBase2, which keeps it in a handle, then assigns the commands through private
 * setters. Each non-null assignment registers a callback that the base later calls with null
 * during Dispose(true). That call reruns the same setter, which clears the command, raises
 * PropertyChanged and disposes it. Disposal is otherwise left entirely to the base.
 */
namespace JalnoNor.Interop
{
    using ManagedUI.Interop;
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    public class SolidsDialogViewModel : NativeViewModelBase2, IDisposable
    {
        private ICommand m_OKCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// The command lambdas read NativeModel only when they execute, so they use whatever
        /// pointer the base handle holds at that moment.
        /// </summary>
        public unsafe SolidsDialogViewModel(ISolidsModifySolidFeatureManager* pNativeModel)
            : base(pNativeModel)
        {
            // OK, Cancel and Help each forward straight to the native manager.
            this.OKCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
            this.CancelCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnCancelCommand());
            this.HelpCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnHelpCommand());
        }

        private void _UnitialiseProperties() { }

        private void _AddChildrenToObserver() { }

        [DisplayName("OK")]
        public ICommand OKCommand
        {
            get
            {
                ICommand command = this.m_OKCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    // The lambda sets OKCommand. When UninitialiseProperties in the base invokes
                    // the combined destroyer with null, this setter runs again, finds a change,
                    // announces it and disposes the command it held.
                    RegisterCommandDestroyer(new Action<ICommand>(v => OKCommand = v));
                }
                ICommand command = m_OKCommand;
                // The object casts force a reference comparison. Registration above runs before
                // this check, so assigning the same instance twice registers two destroyers: at
                // teardown the first nulls the command, and the second finds null equal to null
                // and does nothing.
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    this.m_OKCommand = value;
                    RaisePropertyChanged("OKCommand");
                    // The old command is disposed only after the field holds the new one and
                    // listeners have been told, so the getter never hands out the disposed object.
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Cancel")]
        public ICommand CancelCommand
        {
            get
            {
                ICommand command = this.m_CancelCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(v => CancelCommand = v));
                }
                ICommand command = m_CancelCommand;
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    this.m_CancelCommand = value;
                    // The name is passed as text, so renaming the property without updating this
                    // string leaves bindings to it unrefreshed.
                    RaisePropertyChanged("CancelCommand");
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Help")]
        public ICommand HelpCommand
        {
            get
            {
                ICommand command = this.m_HelpCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(v => HelpCommand = v));
                }
                ICommand command = m_HelpCommand;
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    this.m_HelpCommand = value;
                    RaisePropertyChanged("HelpCommand");
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The flag is forwarded unchanged. In NativeViewModelBase2 only true does any work: it
        /// releases the commands and both native handles.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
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
                try { }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
