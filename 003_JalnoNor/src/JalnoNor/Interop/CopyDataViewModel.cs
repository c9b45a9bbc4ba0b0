/*
 * Exposes two commands, TopToBottomCommand and BottomToTopCommand, on the copy-data view model.
 * Each private setter registers a write-back delegate with the base's command destroyer. It then
 * replaces the stored command, raises PropertyChanged under the property's name and disposes the
 * previous command if it is IDisposable. DisplayName gives each command a shorter display label.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace JalnoNor.Interop
{
	public class CopyDataViewModel : ManagedUI.Interop.NotifyingViewModelBase
	{
		private bool m_IsDisposed;

		private ICommand m_TopToBottomCommand;

		private ICommand m_BottomToTopCommand;

		[DisplayName("TopToBottom")]
		public ICommand TopToBottomCommand
		{
			get
			{
				return m_TopToBottomCommand;
			}
			private set
			{
				if (value != null)
				{
					// The base combines these delegates into one multicast action and calls it
					// with null during teardown, which clears this command through this setter and
					// disposes it.
					base.RegisterCommandDestroyer(delegate(ICommand newValue)
					{
						TopToBottomCommand = newValue;
					});
				}
				ICommand command = m_TopToBottomCommand;
				if (command != value)
				{
					ICommand command2 = command;
					m_TopToBottomCommand = value;
					RaisePropertyChanged("TopToBottomCommand");
					// The replaced command is disposed only after the notification, so bindings
					// have already moved to the new command.
					IDisposable disposable = command2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		[DisplayName("BottomToTop")]
		public ICommand BottomToTopCommand
		{
			get
			{
				return m_BottomToTopCommand;
			}
			private set
			{
				if (value != null)
				{
					base.RegisterCommandDestroyer(delegate(ICommand newValue)
					{
						BottomToTopCommand = newValue;
					});
				}
				ICommand command = m_BottomToTopCommand;
				if (command != value)
				{
					ICommand command2 = command;
					m_BottomToTopCommand = value;
					RaisePropertyChanged("BottomToTopCommand");
					IDisposable disposable = command2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The finally runs after the return, so disposing true reaches base.Dispose(true)
				// only.
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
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
