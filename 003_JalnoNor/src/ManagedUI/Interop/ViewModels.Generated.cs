/*
 * Supplies the editable enum view models for the add-history manager. Each one holds a Value of
 * one of its enums and an AssignValue command that parses a string into that Value. Setting Value
 * raises PropertyChanged only when the value changes. The command is created in the constructor
 * and assigned through a private setter that registers a destroyer, so disposal can null it and
 * dispose it.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using JalnoNor.Interop;
using ManagedUI.Interop;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using MCCoreBase.Interop;


namespace ManagedUI.Interop
{
	/// <summary>
	/// The base of the add-history manager's editable operation type: its Value, and the plumbing
	/// of a view model that owns its commands.
	/// </summary>
	public abstract class OperationTypeViewModelBase : DisposableViewModelBase
	{
		public virtual SolidsAddHistoryManagerViewModel.OperationType Value { get; set; }

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			// Hands the setter unchanged to the base RegisterPropertyDestroyer.
			RegisterPropertyDestroyer(setter);
		}
	}

	public class EditableOperationTypeBase2 : OperationTypeViewModelBase
	{
		public EditableOperationTypeBase2()
		{
			// Assigning through the private setter registers the destroyer that later nulls and
			// disposes this command.
			AssignValueCommand = new ManagedUI.DelegateCommand<string>(value => OnAssignValueCommand(value));
		}

		#region Properties
		private SolidsAddHistoryManagerViewModel.OperationType m_Value;
		public override SolidsAddHistoryManagerViewModel.OperationType Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				// Equal values are ignored, so assigning the current value raises no
				// PropertyChanged.
				if (m_Value != value)
				{
					m_Value = value;
					RaisePropertyChanged(@"Value");
				}
			}
		}
		#endregion

		#region Commands

		#region AssignValueCommand
		private ICommand m_AssignValueCommand;
		/// <summary>
		/// Gets the AssignValue command instance
		/// </summary>
		[DisplayName("AssignValue")]
		public ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
			private set
			{
				if (value != null)
					RegisterCommandDestroyer((v) => AssignValueCommand = null);
				if (!object.ReferenceEquals(m_AssignValueCommand, value))
				{
					ICommand oldValue = m_AssignValueCommand;
					m_AssignValueCommand = value;
					RaisePropertyChanged(@"AssignValueCommand");
					IDisposable disposeCommand = oldValue as IDisposable;
					if (disposeCommand != null)
						disposeCommand.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		private void OnAssignValueCommand( [MarshalAs(UnmanagedType.LPWStr)]  string  value)
		{
			// Enum.Parse is case-sensitive and also accepts numeric strings. "RemoveFeatures" and
			// "1" both give RemoveFeatures, and a number such as "7" is accepted as is.
			// "removefeatures" throws ArgumentException and null throws ArgumentNullException,
			// leaving Value unchanged.
			Value = (SolidsAddHistoryManagerViewModel.OperationType)Enum.Parse(typeof(SolidsAddHistoryManagerViewModel.OperationType), value);
			GC.KeepAlive(this);
		}
		#endregion


		#endregion

		#region Cleanup

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs(UnmanagedType.I1)]  bool disposing)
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
				base.Dispose(false);
			}

		}

		#endregion
	}
}

namespace ManagedUI.Interop
{
	public class FeaturesFindMethodEditor : FeaturesFindMethodViewModelBase
	{
		public FeaturesFindMethodEditor()
		{
			// This command's destroyer is combined into the m_CommandDestroyer of
			// NativeModelViewModel2. DisposeManaged invokes that delegate with null before it
			// releases the native model.
			AssignValueCommand = new ManagedUI.DelegateCommand<string>(value => OnAssignValueCommand(value));
		}

		#region Properties
		private SolidsAddHistoryManagerViewModel.FeaturesFindMethod m_Value;
		public override SolidsAddHistoryManagerViewModel.FeaturesFindMethod Value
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
					RaisePropertyChanged(@"Value");
				}
			}
		}
		#endregion

		#region Commands

		#region AssignValueCommand
		private ICommand m_AssignValueCommand;
		/// <summary>
		/// Gets the AssignValue command instance
		/// </summary>
		[DisplayName("AssignValue")]
		public ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
			private set
			{
				if (value != null)
					RegisterCommandDestroyer((v) => AssignValueCommand = null);
				if (!object.ReferenceEquals(m_AssignValueCommand, value))
				{
					ICommand oldValue = m_AssignValueCommand;
					m_AssignValueCommand = value;
					RaisePropertyChanged(@"AssignValueCommand");
					IDisposable disposeCommand = oldValue as IDisposable;
					if (disposeCommand != null)
						disposeCommand.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		private void OnAssignValueCommand( [MarshalAs(UnmanagedType.LPWStr)]  string  value)
		{
			// Follows the same parsing rules as the operation-type editor. "Fillets" gives 0, "1"
			// gives ExtrudedHoles, and an unknown name throws before Value is touched.
			Value = (SolidsAddHistoryManagerViewModel.FeaturesFindMethod)Enum.Parse(typeof(SolidsAddHistoryManagerViewModel.FeaturesFindMethod), value);
			GC.KeepAlive(this);
		}
		#endregion


		#endregion

		#region Cleanup

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs(UnmanagedType.I1)]  bool disposing)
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
				// The base is still called with false. That chain ends in NativeModelViewModel2,
				// which does nothing in that case.
				base.Dispose(false);
			}

		}

		#endregion
	}
}
