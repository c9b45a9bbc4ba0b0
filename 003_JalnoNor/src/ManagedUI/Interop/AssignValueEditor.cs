/*
 * Gives an orientation editor an AssignValue command that parses an enum member name into an
 * Orientation and stores it in Value. The command setter registers a callback with the base class,
 * so base cleanup later assigns null and disposes the previous command.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using JalnoNor.Interop;

namespace ManagedUI.Interop
{
	public class AssignValueEditor : OrientationEditorBase
	{
		public unsafe AssignValueEditor(global::ISolidsHoleAxisManager.IEditableOrientation* pNativeModel)
			: base(pNativeModel)
		{
			AssignValueCommand = new ManagedUI.DelegateCommand<string>(value => OnAssignValueCommand(value));
		}

		ICommand m_AssignValueCommand;

		[DisplayName("AssignValue")]
		public ICommand AssignValueCommand
		{
			get { return m_AssignValueCommand; }
			private set
			{
				if (value != null)
				{
					// Each non-null assignment adds this setter to the base destroyer list;
					// cleanup invokes it with null, which takes the branch below and disposes the
					// old command.
					RegisterCommandDestroyer(command => AssignValueCommand = command);
				}
				var o = m_AssignValueCommand;
				if(o != value)
				{
					var oldValue = o;
					m_AssignValueCommand = value;
					RaisePropertyChanged("AssignValueCommand");
					if (oldValue != null && oldValue is IDisposable)
					{
						((IDisposable)oldValue).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		private SolidsHoleAxisManagerViewModel.Orientation m_Value;
		public override SolidsHoleAxisManagerViewModel.Orientation Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				if (m_Value != value)
				{
					m_Value = value;
					RaisePropertyChanged("Value");
				}
			}
		}

		private void OnAssignValueCommand(String value)
		{
			// For example "FirstPick" becomes Orientation.FirstPick; an unknown name makes
			// Enum.Parse throw and leaves Value unchanged.
			Value = (SolidsHoleAxisManagerViewModel.Orientation)Enum.Parse(SolidsHoleAxisManagerViewModel.Orientation.FirstPick.GetType(), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool A_0)
		{
			if (A_0)
			{
				base.Dispose(true);
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
