/*
 * Dialog view model base that gives a native-backed dialog its OK, Cancel and Help commands. The
 * constructor wraps each one in a DelegateCommand whose lambda calls the matching native handler
 * on NativeModel when the command runs. Each property setter registers a resetting lambda with the
 * base, swaps the field, raises a change notification, and then disposes the replaced command if
 * it is disposable. Dispose adds no cleanup of its own and passes its flag on to the base.
 */
using System;
using System.Windows.Input;
using System.ComponentModel;
using ManagedUI.Interop;
namespace JalnoNor.Interop
{
public class DialogViewModelBase3 : ManagedUI.Interop.ViewModelBase, System.IDisposable
{
	private ICommand m_OKCommand;
	private ICommand m_CancelCommand;
	private ICommand m_HelpCommand;
	public unsafe DialogViewModelBase3(ISolidsSweepClassicManager* pNativeModel)
		: base(pNativeModel)
	{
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
	// A null value skips registration but still clears the field and disposes the old command, so
	// assigning null tears the command down.
	private set
	{
		if (value != null)
		{
			RegisterCommandDestroyer(command => OKCommand = command);
		}
		var spUnregistered = m_OKCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_OKCommand = value;
			RaisePropertyChanged("OKCommand");
			// The old command is disposed after RaisePropertyChanged, so listeners are given the
			// new command before the old one is torn down.
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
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
		var spUnregistered = m_CancelCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_CancelCommand = value;
			RaisePropertyChanged("CancelCommand");
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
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
		var spUnregistered = m_HelpCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_HelpCommand = value;
			RaisePropertyChanged("HelpCommand");
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
	{
		// The try blocks hold no statements, so each branch only forwards the flag to the base
		// Dispose.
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
}
}
