/*
 * Defines the abstract orientation editor on top of NativeModelBase: an EnterKey command with the
 * same register-on-assign, dispose-on-replace setter pattern, a virtual Value that derived editors
 * can override with change notification, and boolean state flags. Disposal just forwards to the
 * base, which clears registered commands and releases the native handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using JalnoNor.Interop;

namespace ManagedUI.Interop
{
	public abstract class OrientationEditorBase : NativeModelBase, IDisposable
	{
		protected unsafe OrientationEditorBase(global::ISolidsHoleAxisManager.IEditableOrientation* pNativeModel)
			: base(pNativeModel)
		{
		}

		ICommand m_EnterKeyCommand;

		// Property Data Member: System.ComponentModel.DisplayNameAttribute("EnterKey")
		[DisplayName("EnterKey")]
		public ICommand EnterKeyCommand
		{
			get { return m_EnterKeyCommand; }
			private set
			{
				if (value != null)
				{
					// Registering before the swap means cleanup's null assignment reaches this
					// setter, which then disposes the current command.
					RegisterCommandDestroyer(command => EnterKeyCommand = command);
				}
				var o = m_EnterKeyCommand;
				if(o != value)
				{
					var oldValue = o;
					m_EnterKeyCommand = value;
					RaisePropertyChanged("EnterKeyCommand");
					// The replaced command is disposed only after listeners have been told of the
					// new one.
					if (oldValue != null && oldValue is IDisposable)
					{
						((IDisposable)oldValue).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public virtual SolidsHoleAxisManagerViewModel.Orientation Value { get; set; }

		/// <summary>
		/// Each flag is a plain stored value; setting it raises no change notification.
		/// </summary>
		public bool IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		public bool IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		public bool IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		public bool HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		public bool HasValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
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
