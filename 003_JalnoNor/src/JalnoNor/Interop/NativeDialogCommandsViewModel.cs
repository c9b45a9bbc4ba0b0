/*
 * Binds OK, Cancel and Help commands for a view model over the native draft-to-face manager, built
 * on ViewModelBase8. Each command calls the matching native handler through NativeModel. Every
 * non-null assignment adds the property's setter to ViewModelBase8's combined command destroyer.
 * On Dispose(true) the base invokes that destroyer with null, which runs each setter with null;
 * each setter raises PropertyChanged and disposes the command it replaces. Dispose here adds
 * nothing of its own and forwards the flag to the base.
 */
using ManagedUI.Interop;
using App.NativeLayouts;
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows;
using System.Windows.Input;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using System.ComponentModel.Design;
using System.Windows.Automation;
using System.Diagnostics.Contracts;
using Microsoft.Win32;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Diagnostics.Tracing;
namespace JalnoNor.Interop
{
    public class NativeDialogCommandsViewModel : ManagedUI.Interop.ViewModelBase8, IDisposable
    {
        /// <summary>
        /// The base wraps the pointer in a NativeModelHandle5. Each command execution reads the
        /// handle's current slot through NativeModel rather than a value captured here.
        /// </summary>
        public unsafe NativeDialogCommandsViewModel(ISolidsDraftToFaceManager* pNativeModel)
            : base(pNativeModel)
        {
            // OK, Cancel and Help each forward straight to the native manager.
            this.OKCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
            this.CancelCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnCancelCommand());
            this.HelpCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnHelpCommand());
        }

        /// <summary>
        /// Both branches only call base.Dispose. With true, the base nulls every command through
        /// the registered destroyers before it resets and frees the native handles.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            bool flag = A_0;
            if (flag)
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

        [DisplayName("OK")]
        public ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
            private set
            {
                bool flag = value != null;
                if (flag)
                {
                    // Delegate.Combine in the base appends this lambda to one multicast delegate.
                    // Assigning a non-null command twice therefore makes teardown invoke this
                    // setter twice. The second call finds the field already null, equal to the
                    // null value, and changes nothing.
                    this.RegisterCommandDestroyer(new Action<ICommand>(command => this.OKCommand = command));
                }
                ICommand okcommand = this.m_OKCommand;
                // This is a reference comparison, so reassigning the same instance raises no event
                // and disposes nothing.
                bool flag2 = okcommand != value;
                if (flag2)
                {
                    ICommand okcommand2 = okcommand;
                    this.m_OKCommand = value;
                    // The event is raised before the old command is disposed, so listeners switch
                    // to the new instance while the old one is still intact.
                    base.RaisePropertyChanged("OKCommand");
                    IDisposable disposable = okcommand2 as IDisposable;
                    bool flag3 = disposable != null;
                    // The first assignment from the constructor replaces null. Since null as
                    // IDisposable is null, nothing is disposed then.
                    if (flag3)
                    {
                        disposable.Dispose();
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
                return this.m_CancelCommand;
            }
            private set
            {
                bool flag = value != null;
                if (flag)
                {
                    // Teardown example: the base destroyer calls this lambda with null.
                    // m_CancelCommand goes from the DelegateCommand to null, the CancelCommand
                    // change is raised, and the DelegateCommand is disposed if it implements
                    // IDisposable.
                    this.RegisterCommandDestroyer(new Action<ICommand>(command => this.CancelCommand = command));
                }
                ICommand cancelCommand = this.m_CancelCommand;
                bool flag2 = cancelCommand != value;
                if (flag2)
                {
                    ICommand cancelCommand2 = cancelCommand;
                    this.m_CancelCommand = value;
                    base.RaisePropertyChanged("CancelCommand");
                    IDisposable disposable = cancelCommand2 as IDisposable;
                    bool flag3 = disposable != null;
                    if (flag3)
                    {
                        disposable.Dispose();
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
                return this.m_HelpCommand;
            }
            private set
            {
                bool flag = value != null;
                if (flag)
                {
                    // All three lambdas share one multicast delegate in the base. At teardown they
                    // are invoked in registration order: OK, Cancel, Help.
                    this.RegisterCommandDestroyer(new Action<ICommand>(command => this.HelpCommand = command));
                }
                ICommand helpCommand = this.m_HelpCommand;
                bool flag2 = helpCommand != value;
                if (flag2)
                {
                    ICommand helpCommand2 = helpCommand;
                    this.m_HelpCommand = value;
                    base.RaisePropertyChanged("HelpCommand");
                    IDisposable disposable = helpCommand2 as IDisposable;
                    bool flag3 = disposable != null;
                    if (flag3)
                    {
                        disposable.Dispose();
                    }
                }
                // Keeps this instance reachable until the setter has finished.
                GC.KeepAlive(this);
            }
        }

        private ICommand m_OKCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;
    }
}
