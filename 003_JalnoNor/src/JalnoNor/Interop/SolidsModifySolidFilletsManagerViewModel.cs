/*
 * Extends the OK, Cancel and Help dialog with Preview and OKNew commands, both forwarding to the
 * native fillets manager, plus editable Preview (bool) and Radius (double) values. Each setter
 * registers a destroyer with the base: the commands join the combined command destroyer, and the
 * two editable values join the property destroyer list. Base disposal calls every destroyer with
 * null, which raises PropertyChanged and disposes the previous object. Dispose(true) runs this
 * class first, then SolidsModifyDialogViewModel, then NativeViewModelBase3.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.Interop;

public class SolidsModifySolidFilletsManagerViewModel : SolidsModifyDialogViewModel
{
	private bool m_IsDisposed;

	private ICommand m_PreviewCommand;

	private ICommand m_OKNewCommand;

	private EditableBoolViewModel m_Preview;

	private EditableDoubleViewModel m_Radius;

	public unsafe SolidsModifySolidFilletsManagerViewModel(ISolidsModifySolidFilletsManager* pNativeModel)
		: base(pNativeModel)
	{
		PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
		// OKNew calls the same native OnOKCommand as the inherited OK command.
		OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
		// On these first assignments the fields are still null, so nothing is disposed.
		Preview = new EditableBoolViewModel();
		Radius = new EditableDoubleViewModel();
	}

	[DisplayName("Preview")]
	public ICommand PreviewCommand
	{
		get
		{
			return m_PreviewCommand;
		}
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(command => PreviewCommand = command);
			}
			ICommand previewCommand = m_PreviewCommand;
			if (previewCommand != value)
			{
				m_PreviewCommand = value;
				RaisePropertyChanged("PreviewCommand");
				(previewCommand as IDisposable)?.Dispose();
			}
			GC.KeepAlive(this);
		}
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
			if (value != null)
			{
				RegisterCommandDestroyer(command => OKNewCommand = command);
			}
			ICommand oKNewCommand = m_OKNewCommand;
			if (oKNewCommand != value)
			{
				m_OKNewCommand = value;
				RaisePropertyChanged("OKNewCommand");
				(oKNewCommand as IDisposable)?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}

	public EditableBoolViewModel Preview
	{
		get
		{
			return m_Preview;
		}
		private set
		{
			if (value != null)
			{
				// Each non-null set adds one more entry to the base's property destroyer list.
				RegisterBoolPropertyDestroyer(preview => Preview = preview);
			}
			EditableBoolViewModel preview = m_Preview;
			if (preview != value)
			{
				m_Preview = value;
				RaisePropertyChanged("Preview");
				((IDisposable)preview)?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}

	public EditableDoubleViewModel Radius
	{
		get
		{
			return m_Radius;
		}
		private set
		{
			if (value != null)
			{
				// Goes into the same list as Preview; the base invokes both with a single null
				// argument.
				RegisterDoublePropertyDestroyer(radius => Radius = radius);
			}
			EditableDoubleViewModel radius = m_Radius;
			if (radius != value)
			{
				m_Radius = value;
				RaisePropertyChanged("Radius");
				((IDisposable)radius)?.Dispose();
			}
			GC.KeepAlive(this);
		}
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
