/*
 * Exposes a set of options and six commands to a bound view: an entity reference list, an
 * operation type, a find method, two flags and a minimum and maximum radius. The constructor wires
 * each command to forward straight to a native model method, creates every value object, and
 * registers one destroyer per exposed property. Views read the values only through getter-only
 * properties. At teardown, each destroyer detaches its value by nulling the field and raising
 * PropertyChanged, and only then disposes the old object, so a bound view drops its reference
 * first. Dispose marks this instance and then always hands over to the base class's disposal.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;

namespace JalnoNor.ViewModels
{
/// <summary>
/// The constructor fills every field once, and no field has a setter, so a field changes afterwards
/// only when its destroyer sets it to null.
/// </summary>
public class SolidsAddHistoryManagerViewModel : ViewModelBase
{
	/// <summary>
	/// Set to true by the first Dispose(true) and left true after that.
	/// </summary>
	private bool m_IsDisposed;
	private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_EntityReferences;
	private SolidsAddHistoryManagerViewModel.EditableOperationTypeViewModel m_OperationTypeAs;
	private ManagedUI.Interop.EditableBoolViewModel m_CreateASingleOperation;
	private SolidsAddHistoryManagerViewModel.EditableFeaturesFindMethodViewModel m_FeaturesFindAs;
	private ManagedUI.Interop.EditableBoolViewModel m_IncludeBlindHoles;
	private ManagedUI.Interop.EditableDoubleViewModel m_MinimumRadius;
	private ManagedUI.Interop.EditableDoubleViewModel m_MaximumRadius;
	private ICommand m_OKNewCommand;
	private ICommand m_RemoveSelectionCommand;
	private ICommand m_SelectionCommand;
	private ICommand m_ReselectSelectionCommand;
	private ICommand m_ListGotFocusCommand;
	private ICommand m_ListLostFocusCommand;
	/// <summary>
	/// pNativeModel goes to the base class. Each command lambda reads NativeModel from the base
	/// when the command executes, not when it is built here.
	/// </summary>
	public unsafe SolidsAddHistoryManagerViewModel( ISolidsAddHistoryManager* pNativeModel )
		: base( pNativeModel )
	{
		// The property is named OKNewCommand, but it forwards to OnOKCommand.
		m_OKNewCommand = new ManagedUI.DelegateCommand( () => NativeModel.OnOKCommand() );
		m_RemoveSelectionCommand = new ManagedUI.DelegateCommand( () => NativeModel.OnRemoveSelectionCommand() );
		m_SelectionCommand = new ManagedUI.DelegateCommand( () => NativeModel.OnSelectionCommand() );
		m_ReselectSelectionCommand = new ManagedUI.DelegateCommand( () => NativeModel.OnReselectSelectionCommand() );
		m_ListGotFocusCommand = new ManagedUI.DelegateCommand( () => NativeModel.OnListGotFocusCommand() );
		m_ListLostFocusCommand = new ManagedUI.DelegateCommand( () => NativeModel.OnListLostFocusCommand() );
		// The host fills the selection; the nested editable values start at their defaults.
		m_EntityReferences = new MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection();
		// The nested value is built with a null native editable pointer, and that null is passed
		// on to OperationTypeValue.
		m_OperationTypeAs = new EditableOperationTypeViewModel( null );
		m_CreateASingleOperation = new ManagedUI.Interop.EditableBoolViewModel();
		m_FeaturesFindAs = new EditableFeaturesFindMethodViewModel( null );
		m_IncludeBlindHoles = new ManagedUI.Interop.EditableBoolViewModel();
		m_MinimumRadius = new ManagedUI.Interop.EditableDoubleViewModel();
		m_MaximumRadius = new ManagedUI.Interop.EditableDoubleViewModel();
		// Each property has exactly one registration here. A new property needs both its field set
		// up above and its destroyer registered, or its value is left out of the teardown that
		// runs the other destroyers.
		RegisterPropertyDestroyer( DestroyEntityReferencesProperty );
		RegisterPropertyDestroyer( DestroyOperationTypeAsProperty );
		RegisterPropertyDestroyer( DestroyCreateASingleOperationProperty );
		RegisterPropertyDestroyer( DestroyFeaturesFindAsProperty );
		RegisterPropertyDestroyer( DestroyIncludeBlindHolesProperty );
		RegisterPropertyDestroyer( DestroyMinimumRadiusProperty );
		RegisterPropertyDestroyer( DestroyMaximumRadiusProperty );
		RegisterPropertyDestroyer( DestroyOKNewCommandProperty );
		RegisterPropertyDestroyer( DestroyRemoveSelectionCommandProperty );
		RegisterPropertyDestroyer( DestroySelectionCommandProperty );
		RegisterPropertyDestroyer( DestroyReselectSelectionCommandProperty );
		RegisterPropertyDestroyer( DestroyListGotFocusCommandProperty );
		RegisterPropertyDestroyer( DestroyListLostFocusCommandProperty );
	}
	/// <summary>
	/// Sets the flag on the first call and returns early on any later call.
	/// </summary>
	private void DisposeManaged()
	{
		if ( m_IsDisposed )
		{
			return;
		}
		m_IsDisposed = true;
	}
	private void DisposeUnmanaged()
	{
	}
	/// <summary>
	/// Unlike the other properties, this one has no DisplayName attribute. It returns null once its
	/// destroyer has run.
	/// </summary>
	public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection EntityReferences
	{
		get
		{
			return m_EntityReferences;
		}
	}
	/// <summary>
	/// The field is cleared and the change announced before Dispose, so a listener that re-reads
	/// EntityReferences gets null rather than a disposed collection. m_InPropertyDestroyer is set
	/// and never reset here, and GC.KeepAlive keeps this view model reachable until the teardown
	/// ends.
	/// </summary>
	private void DestroyEntityReferencesProperty()
	{
		m_InPropertyDestroyer = true;
		MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection tmp = m_EntityReferences;
		m_EntityReferences = null;
		RaisePropertyChanged( "EntityReferences" );
		if ( tmp != null )
		{
			tmp.Dispose();
		}
		GC.KeepAlive( this );
	}
	/// <summary>
	/// DisplayName gives the label that component-model consumers, such as property grids, show for
	/// this property.
	/// </summary>
	[DisplayName( "OperationTypeAs" )]
	public SolidsAddHistoryManagerViewModel.EditableOperationTypeViewModel OperationTypeAs
	{
		get
		{
			return m_OperationTypeAs;
		}
	}
	/// <summary>
	/// Follows the same detach, notify, dispose order. The tmp null check means a second run, after
	/// the field is already null, disposes nothing.
	/// </summary>
	private void DestroyOperationTypeAsProperty()
	{
		m_InPropertyDestroyer = true;
		SolidsAddHistoryManagerViewModel.EditableOperationTypeViewModel tmp = m_OperationTypeAs;
		m_OperationTypeAs = null;
		RaisePropertyChanged( "OperationTypeAs" );
		if ( tmp != null )
		{
			tmp.Dispose();
		}
		GC.KeepAlive( this );
	}
	[DisplayName( "CreateASingleOperation" )]
	public ManagedUI.Interop.EditableBoolViewModel CreateASingleOperation
	{
		get
		{
			return m_CreateASingleOperation;
		}
	}
	/// <summary>
	/// The flag value is disposed only after the view has been told that CreateASingleOperation is
	/// now null.
	/// </summary>
	private void DestroyCreateASingleOperationProperty()
	{
		m_InPropertyDestroyer = true;
		ManagedUI.Interop.EditableBoolViewModel tmp = m_CreateASingleOperation;
		m_CreateASingleOperation = null;
		RaisePropertyChanged( "CreateASingleOperation" );
		if ( tmp != null )
		{
			tmp.Dispose();
		}
		GC.KeepAlive( this );
	}
	[DisplayName( "FeaturesFindAs" )]
	public SolidsAddHistoryManagerViewModel.EditableFeaturesFindMethodViewModel FeaturesFindAs
	{
		get
		{
			return m_FeaturesFindAs;
		}
	}
	/// <summary>
	/// The find-method value is detached before disposal, so bindings never see it after it is
	/// disposed.
	/// </summary>
	private void DestroyFeaturesFindAsProperty()
	{
		m_InPropertyDestroyer = true;
		SolidsAddHistoryManagerViewModel.EditableFeaturesFindMethodViewModel tmp = m_FeaturesFindAs;
		m_FeaturesFindAs = null;
		RaisePropertyChanged( "FeaturesFindAs" );
		if ( tmp != null )
		{
			tmp.Dispose();
		}
		GC.KeepAlive( this );
	}
	[DisplayName( "IncludeBlindHoles" )]
	public ManagedUI.Interop.EditableBoolViewModel IncludeBlindHoles
	{
		get
		{
			return m_IncludeBlindHoles;
		}
	}
	private void DestroyIncludeBlindHolesProperty()
	{
		m_InPropertyDestroyer = true;
		ManagedUI.Interop.EditableBoolViewModel tmp = m_IncludeBlindHoles;
		m_IncludeBlindHoles = null;
		RaisePropertyChanged( "IncludeBlindHoles" );
		if ( tmp != null )
		{
			tmp.Dispose();
		}
		GC.KeepAlive( this );
	}
	[DisplayName( "MinimumRadius" )]
	public ManagedUI.Interop.EditableDoubleViewModel MinimumRadius
	{
		get
		{
			return m_MinimumRadius;
		}
	}
	/// <summary>
	/// The minimum and maximum radius are separate objects with separate destroyers, so each one is
	/// cleared and announced on its own.
	/// </summary>
	private void DestroyMinimumRadiusProperty()
	{
		m_InPropertyDestroyer = true;
		ManagedUI.Interop.EditableDoubleViewModel tmp = m_MinimumRadius;
		m_MinimumRadius = null;
		RaisePropertyChanged( "MinimumRadius" );
		if ( tmp != null )
		{
			tmp.Dispose();
		}
		GC.KeepAlive( this );
	}
	[DisplayName( "MaximumRadius" )]
	public ManagedUI.Interop.EditableDoubleViewModel MaximumRadius
	{
		get
		{
			return m_MaximumRadius;
		}
	}
	private void DestroyMaximumRadiusProperty()
	{
		m_InPropertyDestroyer = true;
		ManagedUI.Interop.EditableDoubleViewModel tmp = m_MaximumRadius;
		m_MaximumRadius = null;
		RaisePropertyChanged( "MaximumRadius" );
		if ( tmp != null )
		{
			tmp.Dispose();
		}
		GC.KeepAlive( this );
	}
	[DisplayName( "OKNewCommand" )]
	public ICommand OKNewCommand
	{
		get
		{
			return m_OKNewCommand;
		}
	}
	/// <summary>
	/// Commands are typed as ICommand, so disposal goes through an as-cast. A command that is not
	/// IDisposable is just dropped after the notification.
	/// </summary>
	private void DestroyOKNewCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand tmp = m_OKNewCommand;
		m_OKNewCommand = null;
		RaisePropertyChanged( "OKNewCommand" );
		IDisposable id = tmp as IDisposable;
		if ( id != null )
		{
			id.Dispose();
		}
		GC.KeepAlive( this );
	}
	[DisplayName( "RemoveSelectionCommand" )]
	public ICommand RemoveSelectionCommand
	{
		get
		{
			return m_RemoveSelectionCommand;
		}
	}
	private void DestroyRemoveSelectionCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand tmp = m_RemoveSelectionCommand;
		m_RemoveSelectionCommand = null;
		RaisePropertyChanged( "RemoveSelectionCommand" );
		IDisposable id = tmp as IDisposable;
		if ( id != null )
		{
			id.Dispose();
		}
		GC.KeepAlive( this );
	}
	[DisplayName( "SelectionCommand" )]
	public ICommand SelectionCommand
	{
		get
		{
			return m_SelectionCommand;
		}
	}
	private void DestroySelectionCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand tmp = m_SelectionCommand;
		m_SelectionCommand = null;
		RaisePropertyChanged( "SelectionCommand" );
		IDisposable id = tmp as IDisposable;
		if ( id != null )
		{
			id.Dispose();
		}
		GC.KeepAlive( this );
	}
	[DisplayName( "ReselectSelectionCommand" )]
	public ICommand ReselectSelectionCommand
	{
		get
		{
			return m_ReselectSelectionCommand;
		}
	}
	private void DestroyReselectSelectionCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand tmp = m_ReselectSelectionCommand;
		m_ReselectSelectionCommand = null;
		RaisePropertyChanged( "ReselectSelectionCommand" );
		IDisposable id = tmp as IDisposable;
		if ( id != null )
		{
			id.Dispose();
		}
		GC.KeepAlive( this );
	}
	[DisplayName( "ListGotFocusCommand" )]
	public ICommand ListGotFocusCommand
	{
		get
		{
			return m_ListGotFocusCommand;
		}
	}
	private void DestroyListGotFocusCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand tmp = m_ListGotFocusCommand;
		m_ListGotFocusCommand = null;
		RaisePropertyChanged( "ListGotFocusCommand" );
		IDisposable id = tmp as IDisposable;
		if ( id != null )
		{
			id.Dispose();
		}
		GC.KeepAlive( this );
	}
	[DisplayName( "ListLostFocusCommand" )]
	public ICommand ListLostFocusCommand
	{
		get
		{
			return m_ListLostFocusCommand;
		}
	}
	private void DestroyListLostFocusCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand tmp = m_ListLostFocusCommand;
		m_ListLostFocusCommand = null;
		RaisePropertyChanged( "ListLostFocusCommand" );
		IDisposable id = tmp as IDisposable;
		if ( id != null )
		{
			id.Dispose();
		}
		GC.KeepAlive( this );
	}
	/// <summary>
	/// Only the disposing path touches the flag, and a call with disposing false goes straight to
	/// the base. The finally block makes base.Dispose run even if the flag step throws.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
	{
		try
		{
			if ( disposing )
			{
				if ( !m_IsDisposed )
				{
					m_IsDisposed = true;
				}
			}
		}
		finally
		{
			base.Dispose( disposing );
		}
	}

	/// <summary>
	/// Holds the operation-type choice and inherits its value behavior from OperationTypeValue. It
	/// adds nothing but its own disposed flag.
	/// </summary>
	public class EditableOperationTypeViewModel : ManagedUI.Interop.OperationTypeValue
	{
		private bool m_IsDisposed;
		public unsafe EditableOperationTypeViewModel( ISolidsAddHistoryManager.IEditableOperationType* pNativeModel )
			: base( pNativeModel )
		{
		}
		private void DisposeManaged()
		{
			if ( m_IsDisposed )
			{
				return;
			}
			m_IsDisposed = true;
		}
		private void DisposeUnmanaged()
		{
		}
		/// <summary>
		/// Marks the flag on the first disposing call. The base release in finally runs on every
		/// call.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			try
			{
				if ( disposing )
				{
					if ( !m_IsDisposed )
					{
						m_IsDisposed = true;
					}
				}
			}
			finally
			{
				base.Dispose( disposing );
			}
		}
	}

	/// <summary>
	/// Holds the find-method choice, wrapping a native editable pointer through
	/// FeaturesFindMethodValue.
	/// </summary>
	public class EditableFeaturesFindMethodViewModel : ManagedUI.Interop.FeaturesFindMethodValue
	{
		private bool m_IsDisposed;
		public unsafe EditableFeaturesFindMethodViewModel( ISolidsAddHistoryManager.IEditableFeaturesFindMethod* pNativeModel )
			: base( pNativeModel )
		{
		}
		private void DisposeManaged()
		{
			if ( m_IsDisposed )
			{
				return;
			}
			m_IsDisposed = true;
		}
		private void DisposeUnmanaged()
		{
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			try
			{
				if ( disposing )
				{
					if ( !m_IsDisposed )
					{
						m_IsDisposed = true;
					}
				}
			}
			finally
			{
				base.Dispose( disposing );
			}
		}
	}

	/// <summary>
	/// The values follow declaration order, so CreateOperation is 0 and RemoveFeatures is 1.
	/// Reordering the members changes those numbers.
	/// </summary>
	public enum OperationType
	{
		CreateOperation,
		RemoveFeatures
	}

	/// <summary>
	/// Fillets is 0 and ExtrudedHoles is 1, by declaration order.
	/// </summary>
	public enum FeaturesFindMethod
	{
		Fillets,
		ExtrudedHoles
	}
}
}
