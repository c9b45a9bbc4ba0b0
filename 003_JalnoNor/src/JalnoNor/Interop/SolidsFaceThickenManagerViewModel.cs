/*
 * A view model that exposes command slots and editable value slots for a dialog, and swaps a pair
 * of thickness values through a reverse action. Every slot setter follows the same protocol. A
 * non-null value registers a callback with the base class that writes back into that same slot. A
 * changed reference raises PropertyChanged, then disposes the replaced object. The commands and
 * values are only assigned through those registered callbacks, so the base class drives their
 * lifetime. The private handlers work on the values already held in the Direction and thickness
 * slots.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.Interop;

/// <summary>
/// The slot properties are reported by name to RaisePropertyChanged, so renaming a property means
/// updating its string too.
/// </summary>
public class SolidsFaceThickenManagerViewModel : NativeViewModelBase7
{
	/// <summary>
	/// Set once to true by ReleaseManagedResources or Dispose(true) and never cleared.
	/// </summary>
	private bool m_IsDisposed;

	private ICommand m_PreviewCommand;

	private ICommand m_OKNewCommand;

	private ICommand m_OKRegenCommand;

	private ICommand m_SetDirectionCommand;

	private ICommand m_SelectTargetCommand;

	private ICommand m_ReverseCommand;

	private ICommand m_TargetNameGotFocusCommand;

	private ICommand m_TargetNameLostFocusCommand;

	private EditableBoolViewModel m_Preview;

	private EditableStringViewModel m_Name;

	private EditableIntViewModel m_Direction;

	private EditableDoubleViewModel m_Direction1Thickness;

	private EditableDoubleViewModel m_Direction2Thickness;

	private EditableStringViewModel m_TargetName;

	private EditableBoolViewModel m_DoNotCreateModelHistory;

	/// <summary>
	/// A plain bool rather than an editable wrapper, so it has no destroyer registration and
	/// nothing to dispose.
	/// </summary>
	private bool m_IsDirection1;

	[DisplayName("Preview")]
	public ICommand PreviewCommand
	{
		get
		{
			return m_PreviewCommand;
		}
		// Each non-null assignment registers a fresh callback, even when the same command is
		// assigned again. The callback goes back through this setter, so a null passed to it
		// clears the slot and disposes the current command.
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(delegate(ICommand command)
				{
					PreviewCommand = command;
				});
			}
			// A reference comparison. Assigning the command already held skips the event and the
			// dispose, so the live command is never torn down.
			if (m_PreviewCommand != value)
			{
				ICommand previewCommand = m_PreviewCommand;
				m_PreviewCommand = value;
				// The event is raised before the old command is disposed, so bound listeners move
				// to the new command first.
				RaisePropertyChanged("PreviewCommand");
				(previewCommand as IDisposable)?.Dispose();
			}
		}
	}

	[DisplayName("OKNew")]
	public ICommand OKNewCommand
	{
		get
		{
			return m_OKNewCommand;
		}
		// Same register, swap, notify, dispose protocol as PreviewCommand.
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(delegate(ICommand command)
				{
					OKNewCommand = command;
				});
			}
			if (m_OKNewCommand != value)
			{
				ICommand oKNewCommand = m_OKNewCommand;
				m_OKNewCommand = value;
				RaisePropertyChanged("OKNewCommand");
				(oKNewCommand as IDisposable)?.Dispose();
			}
		}
	}

	[DisplayName("OKRegen")]
	public ICommand OKRegenCommand
	{
		get
		{
			return m_OKRegenCommand;
		}
		// Same protocol as PreviewCommand.
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(delegate(ICommand command)
				{
					OKRegenCommand = command;
				});
			}
			if (m_OKRegenCommand != value)
			{
				ICommand oKRegenCommand = m_OKRegenCommand;
				m_OKRegenCommand = value;
				RaisePropertyChanged("OKRegenCommand");
				(oKRegenCommand as IDisposable)?.Dispose();
			}
		}
	}

	[DisplayName("SetDirection")]
	public ICommand SetDirectionCommand
	{
		get
		{
			return m_SetDirectionCommand;
		}
		// Same protocol as PreviewCommand.
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(delegate(ICommand command)
				{
					SetDirectionCommand = command;
				});
			}
			if (m_SetDirectionCommand != value)
			{
				ICommand setDirectionCommand = m_SetDirectionCommand;
				m_SetDirectionCommand = value;
				RaisePropertyChanged("SetDirectionCommand");
				(setDirectionCommand as IDisposable)?.Dispose();
			}
		}
	}

	[DisplayName("SelectTarget")]
	public ICommand SelectTargetCommand
	{
		get
		{
			return m_SelectTargetCommand;
		}
		// Same protocol as PreviewCommand.
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(delegate(ICommand command)
				{
					SelectTargetCommand = command;
				});
			}
			if (m_SelectTargetCommand != value)
			{
				ICommand selectTargetCommand = m_SelectTargetCommand;
				m_SelectTargetCommand = value;
				RaisePropertyChanged("SelectTargetCommand");
				(selectTargetCommand as IDisposable)?.Dispose();
			}
		}
	}

	[DisplayName("Reverse")]
	public ICommand ReverseCommand
	{
		get
		{
			return m_ReverseCommand;
		}
		// Same protocol as PreviewCommand.
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(delegate(ICommand command)
				{
					ReverseCommand = command;
				});
			}
			if (m_ReverseCommand != value)
			{
				ICommand reverseCommand = m_ReverseCommand;
				m_ReverseCommand = value;
				RaisePropertyChanged("ReverseCommand");
				(reverseCommand as IDisposable)?.Dispose();
			}
		}
	}

	[DisplayName("TargetNameGotFocus")]
	public ICommand TargetNameGotFocusCommand
	{
		get
		{
			return m_TargetNameGotFocusCommand;
		}
		// Same protocol as PreviewCommand.
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(delegate(ICommand command)
				{
					TargetNameGotFocusCommand = command;
				});
			}
			if (m_TargetNameGotFocusCommand != value)
			{
				ICommand targetNameGotFocusCommand = m_TargetNameGotFocusCommand;
				m_TargetNameGotFocusCommand = value;
				RaisePropertyChanged("TargetNameGotFocusCommand");
				(targetNameGotFocusCommand as IDisposable)?.Dispose();
			}
		}
	}

	[DisplayName("TargetNameLostFocus")]
	public ICommand TargetNameLostFocusCommand
	{
		get
		{
			return m_TargetNameLostFocusCommand;
		}
		// Same protocol as PreviewCommand.
		private set
		{
			if (value != null)
			{
				RegisterCommandDestroyer(delegate(ICommand command)
				{
					TargetNameLostFocusCommand = command;
				});
			}
			if (m_TargetNameLostFocusCommand != value)
			{
				ICommand targetNameLostFocusCommand = m_TargetNameLostFocusCommand;
				m_TargetNameLostFocusCommand = value;
				RaisePropertyChanged("TargetNameLostFocusCommand");
				(targetNameLostFocusCommand as IDisposable)?.Dispose();
			}
		}
	}

	public EditableBoolViewModel Preview
	{
		get
		{
			return m_Preview;
		}
		// Value slots register through RegisterPropertyDestroyer instead of the command variant.
		// The old value is disposed directly rather than through an IDisposable cast.
		private set
		{
			if (value != null)
			{
				RegisterPropertyDestroyer(delegate(EditableBoolViewModel viewModel)
				{
					Preview = viewModel;
				});
			}
			if (m_Preview != value)
			{
				EditableBoolViewModel preview = m_Preview;
				m_Preview = value;
				RaisePropertyChanged("Preview");
				preview?.Dispose();
			}
		}
	}

	public EditableStringViewModel Name
	{
		get
		{
			return m_Name;
		}
		// Same value-slot protocol as Preview.
		private set
		{
			if (value != null)
			{
				RegisterPropertyDestroyer(delegate(EditableStringViewModel viewModel)
				{
					Name = viewModel;
				});
			}
			if (m_Name != value)
			{
				EditableStringViewModel name = m_Name;
				m_Name = value;
				RaisePropertyChanged("Name");
				name?.Dispose();
			}
		}
	}

	public EditableIntViewModel Direction
	{
		get
		{
			return m_Direction;
		}
		// Same value-slot protocol as Preview. OnSetDirectionCommand and OnReverseCommand read and
		// write this slot's Value.
		private set
		{
			if (value != null)
			{
				RegisterPropertyDestroyer(delegate(EditableIntViewModel viewModel)
				{
					Direction = viewModel;
				});
			}
			if (m_Direction != value)
			{
				EditableIntViewModel direction = m_Direction;
				m_Direction = value;
				RaisePropertyChanged("Direction");
				direction?.Dispose();
			}
		}
	}

	public EditableDoubleViewModel Direction1Thickness
	{
		get
		{
			return m_Direction1Thickness;
		}
		// Double slots use RegisterDoublePropertyDestroyer; the swap and dispose steps match the
		// other value slots.
		private set
		{
			if (value != null)
			{
				RegisterDoublePropertyDestroyer(delegate(EditableDoubleViewModel viewModel)
				{
					Direction1Thickness = viewModel;
				});
			}
			if (m_Direction1Thickness != value)
			{
				EditableDoubleViewModel direction1Thickness = m_Direction1Thickness;
				m_Direction1Thickness = value;
				RaisePropertyChanged("Direction1Thickness");
				direction1Thickness?.Dispose();
			}
		}
	}

	public EditableDoubleViewModel Direction2Thickness
	{
		get
		{
			return m_Direction2Thickness;
		}
		// Same double-slot protocol as Direction1Thickness.
		private set
		{
			if (value != null)
			{
				RegisterDoublePropertyDestroyer(delegate(EditableDoubleViewModel viewModel)
				{
					Direction2Thickness = viewModel;
				});
			}
			if (m_Direction2Thickness != value)
			{
				EditableDoubleViewModel direction2Thickness = m_Direction2Thickness;
				m_Direction2Thickness = value;
				RaisePropertyChanged("Direction2Thickness");
				direction2Thickness?.Dispose();
			}
		}
	}

	public EditableStringViewModel TargetName
	{
		get
		{
			return m_TargetName;
		}
		// Same value-slot protocol as Preview.
		private set
		{
			if (value != null)
			{
				RegisterPropertyDestroyer(delegate(EditableStringViewModel viewModel)
				{
					TargetName = viewModel;
				});
			}
			if (m_TargetName != value)
			{
				EditableStringViewModel targetName = m_TargetName;
				m_TargetName = value;
				RaisePropertyChanged("TargetName");
				targetName?.Dispose();
			}
		}
	}

	public EditableBoolViewModel DoNotCreateModelHistory
	{
		get
		{
			return m_DoNotCreateModelHistory;
		}
		// Same value-slot protocol as Preview.
		private set
		{
			if (value != null)
			{
				RegisterPropertyDestroyer(delegate(EditableBoolViewModel viewModel)
				{
					DoNotCreateModelHistory = viewModel;
				});
			}
			if (m_DoNotCreateModelHistory != value)
			{
				EditableBoolViewModel doNotCreateModelHistory = m_DoNotCreateModelHistory;
				m_DoNotCreateModelHistory = value;
				RaisePropertyChanged("DoNotCreateModelHistory");
				doNotCreateModelHistory?.Dispose();
			}
		}
	}

	public bool IsDirection1
	{
		// The bool is marshalled as a single byte in both directions.
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_IsDirection1;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			// An unchanged value raises no event, so repeated writes of the same flag stay silent.
			if (m_IsDirection1 != value)
			{
				m_IsDirection1 = value;
				RaisePropertyChanged("IsDirection1");
			}
		}
	}

	/// <summary>
	/// Only flips the disposed flag. A second call finds it already set and does nothing.
	/// </summary>
	private void ReleaseManagedResources()
	{
		if (!m_IsDisposed)
		{
			m_IsDisposed = true;
		}
	}

	private void ReleaseUnmanagedResources()
	{
	}

	/// <summary>
	/// Writes straight into the held Direction slot, so Direction must already be assigned when
	/// this runs.
	/// </summary>
	private void OnSetDirectionCommand(int value)
	{
		m_Direction.Value = value;
	}

	private void OnReverseCommand()
	{
		// A direction of 2 is left as it is. Other values alternate, for example 0 becomes 1 and 1
		// becomes 0, while 3 becomes (3 + 1) % 2 = 0.
		if (m_Direction.Value != 2)
		{
			EditableIntViewModel direction = m_Direction;
			direction.Value = (direction.Value + 1) % 2;
		}
		// Swaps the two thicknesses through a temporary. With 1.5 in Direction1Thickness and 2.0
		// in Direction2Thickness, they end as 2.0 and 1.5.
		double value = m_Direction2Thickness.Value;
		m_Direction2Thickness.Value = m_Direction1Thickness.Value;
		m_Direction1Thickness.Value = value;
		// Toggled through the property so PropertyChanged fires. This happens even when the
		// direction stayed at 2.
		IsDirection1 = !m_IsDirection1;
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// In both branches base.Dispose sits in a finally block, so the base class is disposed
		// even if the local step throws. Only the disposing path marks this instance as disposed.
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
				base.Dispose(disposing);
			}
		}
		else
		{
			// The finalizer-style path has no local work and just forwards to the base class.
			try
			{
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
