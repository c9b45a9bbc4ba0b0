/*
 * Adds two commands to a dialog built on SolidsDialogViewModel with a native feature manager
 * pointer: OKNew, which calls the native OnOKCommand, and SetFeatureOption, which stores its int
 * parameter in FeatureOption. The command setters register with RegisterCommandDestroyer so that
 * disposal can null them. FeatureOption raises PropertyChanged on each assignment.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace JalnoNor.Interop;

public partial class SolidsModifySolidFeatureManagerViewModel : SolidsDialogViewModel
{
	private bool m_IsDisposed;

	private ICommand m_OKNewCommand;

	private ICommand m_SetFeatureOptionCommand;

	public unsafe SolidsModifySolidFeatureManagerViewModel(ISolidsModifySolidFeatureManager* pNativeModel)
		: base(pNativeModel)
	{
		OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
		SetFeatureOptionCommand = new ManagedUI.DelegateCommand<int>(value => OnSetFeatureOptionCommand(value));
	}

	[DisplayName("OKNew")]
	public ICommand OKNewCommand
	{
		get
		{
			return m_OKNewCommand;
		}
		private set
		{
			// Registers only for non-null values, so the destroyer's null assignment does not
			// register again.
			if (value != null)
			{
				RegisterCommandDestroyer(command => OKNewCommand = command);
			}
			ICommand oKNewCommand = m_OKNewCommand;
			// Assigning the same reference skips the event and leaves the old command undisposed.
			if (oKNewCommand != value)
			{
				m_OKNewCommand = value;
				RaisePropertyChanged("OKNewCommand");
				(oKNewCommand as IDisposable)?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}

	[DisplayName("SetFeatureOption")]
	public ICommand SetFeatureOptionCommand
	{
		get
		{
			return m_SetFeatureOptionCommand;
		}
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => SetFeatureOptionCommand = command);
			}
			ICommand setFeatureOptionCommand = m_SetFeatureOptionCommand;
			if (setFeatureOptionCommand != value)
			{
				m_SetFeatureOptionCommand = value;
				RaisePropertyChanged("SetFeatureOptionCommand");
				(setFeatureOptionCommand as IDisposable)?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}

	private void OnSetFeatureOptionCommand(int value)
	{
		FeatureOption = value;
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				if (!m_IsDisposed)
				{
					m_IsDisposed = true;
				}
			}
			finally
			{
				// The base disposal sits in finally, so it runs even if the block above throws.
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

	private int m_FeatureOption;

	public int FeatureOption
	{
		get { return m_FeatureOption; }
		// There is no equality check, so assigning the current value again still raises
		// PropertyChanged, unlike the command setters.
		set { m_FeatureOption = value; RaisePropertyChanged("FeatureOption"); }
	}
}
