/*
 * Extends FilletsDialogCommandViewModel for a remove-solid-fillets manager with one extra command,
 * OKNew, and one editable flag, CapEnds. OKNew forwards to the native OnOKCommand. Both private
 * setters register a destroyer with the base and dispose the value they replace. Disposal runs
 * this class's cleanup first and the base's cleanup in a finally block.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Input;
using ManagedUI.Interop;
namespace JalnoNor.Interop
{
public unsafe class SolidsRemoveSolidFilletsManagerViewModel: FilletsDialogCommandViewModel
{
#region Member Variables

private Boolean m_IsDisposed;

private ICommand m_OKNewCommand;

private global::ManagedUI.Interop.EditableBoolViewModel m_CapEnds;
#endregion

#region Construction, Finalization, and Cleanup

public SolidsRemoveSolidFilletsManagerViewModel(ISolidsRemoveSolidFilletsManager* pNativeModel)
	: base(pNativeModel)
{
	// Both members are assigned through their setters, so each one registers its destroyer during
	// construction.
	OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
	CapEnds = new EditableBoolViewModel();
}

/// <summary>
/// Handles the unmanaged portion of disposing the module.
/// </summary>
private void DisposeUnmanaged()
{
}

/// <summary>
/// Handles the managed portion of disposing the module.
/// </summary>
private void DisposeManaged()
{
	if (!m_IsDisposed)
	{
		m_IsDisposed = true;
	}
}
#endregion

#region Public Properties

[DisplayName("OKNew")]
public ICommand OKNewCommand 
{
	get
	{ 
		return m_OKNewCommand;
	}

	private set
	{ 
		// Null values do not register, so a null call from the base during disposal leaves the
		// registered destroyers unchanged.
		if (value != null)
		{
			RegisterCommandDestroyer(delegate(ICommand _i) { OKNewCommand = _i; });
		}

		if (!Object.ReferenceEquals(m_OKNewCommand, value))
		{
			ICommand oldValue = m_OKNewCommand;
			m_OKNewCommand = value;
			RaisePropertyChanged("OKNewCommand");

			if (oldValue is IDisposable disp)
			{
				disp.Dispose();
			}
		}

		GC.KeepAlive(this);
	}
}

public EditableBoolViewModel CapEnds
{
	get
	{ 
		return m_CapEnds;
	}

	private set
	{ 
		if (value != null)
		{
			RegisterPropertyDestroyer((Action<EditableBoolViewModel>) delegate(EditableBoolViewModel _i) { CapEnds = _i; });
		}

		global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_CapEnds;
		// An unchanged reference skips both the notification and the dispose. The first assignment
		// has no old value to dispose.
		if (!Object.ReferenceEquals(oldValue, value)) 
		{
			m_CapEnds = value;
			RaisePropertyChanged("CapEnds");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}
		GC.KeepAlive(this);
	}
}
#endregion

#region Events
#endregion

#region Public Methods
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
			// Runs in a finally block so base cleanup still happens if DisposeManaged throws.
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

#region Private Methods
#endregion
} 
}
