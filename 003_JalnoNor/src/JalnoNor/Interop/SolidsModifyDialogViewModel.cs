/*
 * Builds the OK, Cancel and Help commands for a dialog backed by a native fillets manager, and
 * hands the native pointer to NativeViewModelBase3, which wraps it and supplies NativeModel. Each
 * command setter registers itself with the base's command destroyer. When the base is disposed, it
 * assigns null to every command, which raises PropertyChanged and disposes the old command where
 * it is IDisposable.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.Interop;

public class SolidsModifyDialogViewModel : NativeViewModelBase3
{
	private ICommand m_OKCommand;

	private ICommand m_CancelCommand;

	private ICommand m_HelpCommand;

	public unsafe SolidsModifyDialogViewModel(ISolidsModifySolidFilletsManager* pNativeModel)
		: base(pNativeModel)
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
			// Only non-null assignments register, so the destroyer's own null assignment adds
			// nothing. A command set more than once is combined that many times, and every pass
			// after the first finds the field already null and raises no event.
			if (value != null)
			{
				RegisterCommandDestroyer(command => OKCommand = command);
			}
			ICommand oKCommand = m_OKCommand;
			if (oKCommand != value)
			{
				m_OKCommand = value;
				// Listeners are told of the change before the old command is disposed.
				RaisePropertyChanged("OKCommand");
				(oKCommand as IDisposable)?.Dispose();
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
				m_CancelCommand = value;
				RaisePropertyChanged("CancelCommand");
				(cancelCommand as IDisposable)?.Dispose();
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
				m_HelpCommand = value;
				RaisePropertyChanged("HelpCommand");
				(helpCommand as IDisposable)?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Both branches only defer to the base; with disposing false the base does nothing.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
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
