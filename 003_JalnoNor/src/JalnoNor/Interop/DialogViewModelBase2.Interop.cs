/*
 * Adds OK, Cancel and Help commands to the native-model base view model. Each private setter
 * registers a destroyer with the base and disposes the command it replaces. Base disposal calls
 * the combined destroyer with null, which clears and disposes all three commands. The Dispose
 * override runs this class's own cleanup first and the base's cleanup in a finally block.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
namespace JalnoNor.Interop
{
public unsafe class DialogViewModelBase2: NativeModelViewModelBase2, IDisposable
{
#region Member Variables

private ICommand m_OKCommand;

private ICommand m_CancelCommand;

private ICommand m_HelpCommand;
#endregion

#region Construction, Finalization, and Cleanup

public DialogViewModelBase2(global::ISolidsRepairSmallFacesManager * pNativeModel)
	: base(pNativeModel)
{
	// OK, Cancel and Help each forward straight to the native manager.
	OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
	CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
	HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
}

/// <summary>
/// Handles the managed portion of disposing the module.
/// </summary>
private void DisposeManaged()
{
}

/// <summary>
/// Handles the unmanaged portion of disposing the module.
/// </summary>
private void DisposeUnmanaged()
{
}
#endregion

#region Public Properties

[DisplayName("OK")]
public ICommand OKCommand 
{
	get
	{ 
		return m_OKCommand;
	}

	private set
	{ 
		if (value != null)
		{
			// Only non-null values register, so the base's null call adds no entries. Each
			// non-null assignment adds one more destroyer, and later null calls on a field that is
			// already null change nothing.
			RegisterCommandDestroyer(delegate(ICommand _i) { OKCommand = _i; });
		}

		if (!Object.ReferenceEquals(m_OKCommand, value))
		{
			ICommand oldValue = m_OKCommand;
			m_OKCommand = value;
			RaisePropertyChanged("OKCommand");

			// Listeners hear of the new command before the old one is disposed. A replaced command
			// that is not IDisposable is simply dropped.
			if (oldValue is IDisposable disp)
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
		return m_CancelCommand;
	}

	private set
	{ 
		if (value != null)
		{
			RegisterCommandDestroyer(delegate(ICommand _i) { CancelCommand = _i; });
		}

		if (!Object.ReferenceEquals(m_CancelCommand, value))
		{
			ICommand oldValue = m_CancelCommand;
			m_CancelCommand = value;
			RaisePropertyChanged("CancelCommand");

			if (oldValue is IDisposable disp)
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
		return m_HelpCommand;
	}

	private set
	{ 
		if (value != null)
		{
			RegisterCommandDestroyer(delegate(ICommand _i) { HelpCommand = _i; });
		}

		if (!Object.ReferenceEquals(m_HelpCommand, value))
		{
			ICommand oldValue = m_HelpCommand;
			m_HelpCommand = value;
			RaisePropertyChanged("HelpCommand");

			if (oldValue is IDisposable disp)
			{
				disp.Dispose();
			}
		}

		GC.KeepAlive(this);
	}
}
#endregion

#region Protected Methods

[HandleProcessCorruptedStateExceptions()]
protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
{
	if (disposing)
	{
		try
		{
			DisposeManaged();
		}
		finally
		{
			// Runs in a finally block so the base still frees its native holders if DisposeManaged
			// throws.
			base.Dispose(true);
		}
	}
	else
	{
		try
		{
			DisposeUnmanaged();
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
