/*
 * Adds OK, Cancel and Help commands to the native-backed view model base and takes part in its
 * teardown. When a setter is given a command, it registers itself with RegisterCommandDestroyer,
 * so the base can later clear every command by calling that combined delegate once with null.
 * Clearing runs back through the same setter. The setter swaps the field, raises PropertyChanged
 * and then disposes the old command if it implements IDisposable.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.Interop
{
	public class DialogViewModelBase6 : ViewModelBase4, IDisposable
	{
		private ICommand m_OKCommand;

		private ICommand m_CancelCommand;

		private ICommand m_HelpCommand;

		public unsafe DialogViewModelBase6(ISolidsAlignToPlaneManager* pNativeModel) : base(pNativeModel)
		{
			// OK, Cancel and Help each forward straight to the native manager.
			OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
			CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
			HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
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
				// A null value is not registered again, so the destroyer's own null call adds
				// nothing; a repeated null call finds the field already null and does nothing.
				if (value != null)
				{
					RegisterCommandDestroyer(command => OKCommand = command);
				}
				ICommand oKCommand = m_OKCommand;
				if (oKCommand != value)
				{
					ICommand obj = oKCommand;
					m_OKCommand = value;
					// The field is updated and listeners are told before the old command is
					// disposed, so a handler that reads OKCommand gets the new object, not the
					// disposed one.
					RaisePropertyChanged("OKCommand");
					(obj as IDisposable)?.Dispose();
				}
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
				if (value != null)
				{
					RegisterCommandDestroyer(command => CancelCommand = command);
				}
				ICommand cancelCommand = m_CancelCommand;
				if (cancelCommand != value)
				{
					ICommand obj = cancelCommand;
					m_CancelCommand = value;
					RaisePropertyChanged("CancelCommand");
					(obj as IDisposable)?.Dispose();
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
				if (value != null)
				{
					RegisterCommandDestroyer(command => HelpCommand = command);
				}
				ICommand helpCommand = m_HelpCommand;
				if (helpCommand != value)
				{
					ICommand obj = helpCommand;
					m_HelpCommand = value;
					RaisePropertyChanged("HelpCommand");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		private void InitializeProperties()
		{
		}

		private void InitializeChildProperties()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// This class has nothing of its own to release; the finally block passes the same flag
			// on, so base cleanup runs in both cases.
			if (A_0)
			{
				try
				{
				}
				finally
				{
					base.Dispose(A_0: true);
				}
				return;
			}
			try
			{
			}
			finally
			{
				base.Dispose(A_0: false);
			}
		}
	}
}
