/*
 * Exposes OK, Cancel and Help as bindable commands. Each command's delegate calls straight into
 * the native extrude manager passed to the constructor. Every command property has a private
 * setter that calls the base RegisterCommandDestroyer with a callback, swaps the backing field,
 * raises PropertyChanged and then disposes the command it replaced. Dispose adds nothing of its
 * own and only forwards to the base, so cleanup of the commands depends on the callbacks the
 * setters register.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using App.NativeLayouts;
namespace JalnoNor.Interop
{
    public class DialogCommandsViewModel2 : ManagedUI.Interop.NativeExtrudeViewModel, IDisposable
    {
        /// <summary>
        /// The pointer goes to the base class. Each lambda captures this and evaluates NativeModel
        /// when the command executes, not when it is built here.
        /// </summary>
        public unsafe DialogCommandsViewModel2(ISolidsDraftToExtrudeManager* pNativeModel)
            : base(pNativeModel)
        {
            // OK, Cancel and Help each forward straight to the native manager.
            OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
            HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
        }

        /// <summary>
        /// Both branches only call the base Dispose with the same flag, from inside a finally
        /// block.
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
				return m_OKCommand;
			}
			private set
			{
				// Only a non-null command registers a callback. A setter run with null, as the
				// callback itself does, registers nothing new. Each non-null assignment calls
				// RegisterCommandDestroyer again.
				bool flag = value != null;
				if (flag)
				{
					RegisterCommandDestroyer(command => OKCommand = command);
				}
				// The old value is captured before the write so that it can be disposed after the
				// field already holds the new command.
				ICommand okcommand = m_OKCommand;
				bool flag2 = okcommand != value;
				if (flag2)
				{
					ICommand okcommand2 = okcommand;
					m_OKCommand = value;
					// Listeners hear of the new command while the old one is still undisposed, so
					// bindings move off it before it is torn down.
					RaisePropertyChanged("OKCommand");
					IDisposable disposable = okcommand2 as IDisposable;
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

        [DisplayName("Cancel")]
        public ICommand CancelCommand
		{
			get
			{
				return m_CancelCommand;
			}
			private set
			{
				// Same pattern as OKCommand, with its own backing field and registered callback.
				bool flag = value != null;
				if (flag)
				{
					RegisterCommandDestroyer(command => CancelCommand = command);
				}
				ICommand okcommand = m_CancelCommand;
				bool flag2 = okcommand != value;
				if (flag2)
				{
					ICommand okcommand2 = okcommand;
					m_CancelCommand = value;
					RaisePropertyChanged("CancelCommand");
					IDisposable disposable = okcommand2 as IDisposable;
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
				return m_HelpCommand;
			}
			private set
			{
				// Same pattern again; the callback registered here assigns HelpCommand.
				bool flag = value != null;
				if (flag)
				{
					RegisterCommandDestroyer(command => HelpCommand = command);
				}
				ICommand okcommand = m_HelpCommand;
				bool flag2 = okcommand != value;
				if (flag2)
				{
					ICommand okcommand2 = okcommand;
					m_HelpCommand = value;
					RaisePropertyChanged("HelpCommand");
					IDisposable disposable = okcommand2 as IDisposable;
					bool flag3 = disposable != null;
					if (flag3)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

        private ICommand m_OKCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;
    }
}
