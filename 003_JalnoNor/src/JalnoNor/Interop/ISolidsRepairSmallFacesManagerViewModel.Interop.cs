/*
 * Exposes the settings of a native small-faces repair manager to bindings. It holds five commands
 * that forward to native handlers, five flag-and-tolerance pairs of editable values, a gashes
 * aspect ratio, a preview flag and a collection of solid entity references. Each member is created
 * in the constructor through its private setter, which registers a destroyer with
 * NativeModelViewModelBase2 and disposes the value it replaces. Disposal goes from this class down
 * through DialogViewModelBase2 to the base, which calls every destroyer with null before resetting
 * and freeing the native holders.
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
public unsafe class SolidsRepairSmallFacesManagerViewModel: DialogViewModelBase2 
{
#region Member Variables

/// <summary>
/// Set by DisposeManaged on the first managed disposal. It is private to this class and separate
/// from the base's own flag of the same name.
/// </summary>
private Boolean m_IsDisposed;

private ICommand m_ApplyCommand;

private ICommand m_VerifySelectionCommand;

private ICommand m_PreviewCommand;

private ICommand m_ListGotFocusCommand;

private ICommand m_ListLostFocusCommand;

private global::ManagedUI.Interop.EditableBoolViewModel m_SmallFaces;

private global::ManagedUI.Interop.EditableDoubleViewModel m_SmallFacesTolerance;

private global::ManagedUI.Interop.EditableBoolViewModel m_SmallEdges;

private global::ManagedUI.Interop.EditableDoubleViewModel m_SmallEdgesTolerance;

private global::ManagedUI.Interop.EditableBoolViewModel m_Spikes;

private global::ManagedUI.Interop.EditableDoubleViewModel m_SpikesTolerance;

private global::ManagedUI.Interop.EditableBoolViewModel m_SliverFaces;

private global::ManagedUI.Interop.EditableDoubleViewModel m_SliverFacesTolerance;

private global::ManagedUI.Interop.EditableBoolViewModel m_Gashes;

private global::ManagedUI.Interop.EditableDoubleViewModel m_GashesTolerance;

private global::ManagedUI.Interop.EditableDoubleViewModel m_GashesAspectRatio;

private global::ManagedUI.Interop.EditableBoolViewModel m_Preview;

private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
#endregion

#region Construction, Finalization, and Cleanup

public SolidsRepairSmallFacesManagerViewModel(global::ISolidsRepairSmallFacesManager * pNativeModel)
	: base(pNativeModel)
{
	// NativeModel is evaluated when a command executes, not here, so each run reads the current
	// pointer from the holder through RawNativeModel.
	ApplyCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnApplyCommand());
	VerifySelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnVerifySelectionCommand());
	PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
	ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
	// OK, Cancel and Help were registered earlier, during base construction. After this line the
	// combined command destroyer holds eight setters, and at disposal they run in that order.
	ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
	// The order of these assignments fixes the disposal order. Each setter appends to the base's
	// destroyer list, so SmallFaces is nulled first and the entity collection, registered last by
	// InitializeCollection, is nulled thirteenth.
	SmallFaces = new EditableBoolViewModel();
	SmallFacesTolerance = new EditableDoubleViewModel();
	SmallEdges = new EditableBoolViewModel();
	SmallEdgesTolerance = new EditableDoubleViewModel();
	Spikes = new EditableBoolViewModel();
	SpikesTolerance = new EditableDoubleViewModel();
	SliverFaces = new EditableBoolViewModel();
	SliverFacesTolerance = new EditableDoubleViewModel();
	Gashes = new EditableBoolViewModel();
	GashesTolerance = new EditableDoubleViewModel();
	GashesAspectRatio = new EditableDoubleViewModel();
	Preview = new EditableBoolViewModel();
	// The host fills the selected solid entities.
	InitializeCollection((Action<SolidEntityReferenceViewModelCollection>) delegate(SolidEntityReferenceViewModelCollection _i) { SolidEntityReferences = _i; }, null);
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
	// Runs before any base disposal, because the override calls base.Dispose in a later finally
	// block, so every member is still alive at this point.
	if (!m_IsDisposed)
	{
		m_IsDisposed = true;
	}
}
#endregion

#region Public Properties

[DisplayName("Apply")]
public ICommand ApplyCommand 
{
	get
	{ 
		return m_ApplyCommand;
	}

	private set
	{ 
		if (value != null)
		{
			// The base calls this delegate with null at disposal. Registering only non-null values
			// keeps that call from adding yet another delegate.
			RegisterCommandDestroyer(delegate(ICommand _i) { ApplyCommand = _i; });
		}

		// Assigning the current command again changes nothing here, but the check above still
		// registers one more destroyer.
		if (!Object.ReferenceEquals(m_ApplyCommand, value))
		{
			ICommand oldValue = m_ApplyCommand;
			m_ApplyCommand = value;
			RaisePropertyChanged("ApplyCommand");

			// The replaced command is disposed only if it implements IDisposable, and only after
			// PropertyChanged has been raised.
			if (oldValue is IDisposable disp)
			{
				disp.Dispose();
			}
		}

		// Holds this view model reachable to the end of the setter, after the notification and the
		// dispose above.
		GC.KeepAlive(this);
	}
}

[DisplayName("VerifySelection")]
public ICommand VerifySelectionCommand 
{
	get
	{ 
		return m_VerifySelectionCommand;
	}

	private set
	{ 
		if (value != null)
		{
			RegisterCommandDestroyer(delegate(ICommand _i) { VerifySelectionCommand = _i; });
		}

		if (!Object.ReferenceEquals(m_VerifySelectionCommand, value))
		{
			ICommand oldValue = m_VerifySelectionCommand;
			m_VerifySelectionCommand = value;
			RaisePropertyChanged("VerifySelectionCommand");

			if (oldValue is IDisposable disp)
			{
				disp.Dispose();
			}
		}

		GC.KeepAlive(this);
	}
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
			RegisterCommandDestroyer(delegate(ICommand _i) { PreviewCommand = _i; });
		}

		if (!Object.ReferenceEquals(m_PreviewCommand, value))
		{
			ICommand oldValue = m_PreviewCommand;
			m_PreviewCommand = value;
			RaisePropertyChanged("PreviewCommand");

			if (oldValue is IDisposable disp)
			{
				disp.Dispose();
			}
		}

		GC.KeepAlive(this);
	}
}

[DisplayName("ListGotFocus")]
public ICommand ListGotFocusCommand 
{
	get
	{ 
		return m_ListGotFocusCommand;
	}

	private set
	{ 
		if (value != null)
		{
			RegisterCommandDestroyer(delegate(ICommand _i) { ListGotFocusCommand = _i; });
		}

		if (!Object.ReferenceEquals(m_ListGotFocusCommand, value))
		{
			ICommand oldValue = m_ListGotFocusCommand;
			m_ListGotFocusCommand = value;
			RaisePropertyChanged("ListGotFocusCommand");

			if (oldValue is IDisposable disp)
			{
				disp.Dispose();
			}
		}

		GC.KeepAlive(this);
	}
}

[DisplayName("ListLostFocus")]
public ICommand ListLostFocusCommand 
{
	get
	{ 
		return m_ListLostFocusCommand;
	}

	private set
	{ 
		if (value != null)
		{
			// ListGotFocus and ListLostFocus are separate commands. Each one makes a single call
			// to its native handler and keeps no state here.
			RegisterCommandDestroyer(delegate(ICommand _i) { ListLostFocusCommand = _i; });
		}

		if (!Object.ReferenceEquals(m_ListLostFocusCommand, value))
		{
			ICommand oldValue = m_ListLostFocusCommand;
			m_ListLostFocusCommand = value;
			RaisePropertyChanged("ListLostFocusCommand");

			if (oldValue is IDisposable disp)
			{
				disp.Dispose();
			}
		}

		GC.KeepAlive(this);
	}
}

public EditableBoolViewModel SmallFaces
{
	get
	{ 
		return m_SmallFaces;
	}

	private set
	{ 
		// Skipping registration for null matters here. The base calls this setter with null while
		// it enumerates its destroyer list, and adding to a List during foreach would throw
		// InvalidOperationException.
		if (value != null)
		{
			// The cast picks the bool overload. The delegate is stored as a plain Delegate and
			// later called through DynamicInvoke with a single null argument.
			RegisterBoolPropertyDestroyer((Action<EditableBoolViewModel>) delegate(EditableBoolViewModel _i) { SmallFaces = _i; });
		}

		// The old value is captured before the swap so it can be disposed after listeners learn of
		// the change. On the first assignment it is null, so nothing is disposed.
		global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_SmallFaces;
		if (!Object.ReferenceEquals(oldValue, value)) 
		{
			m_SmallFaces = value;
			RaisePropertyChanged("SmallFaces");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}
		GC.KeepAlive(this);
	}
}

public EditableDoubleViewModel SmallFacesTolerance
{
	get
	{ 
		return m_SmallFacesTolerance;
	}

	private set
	{ 
		if (value != null)
		{
			// Tolerances use the double overload, but they land in the same destroyer list as the
			// flags, so they are nulled in the order they were assigned.
			RegisterDoublePropertyDestroyer((Action<EditableDoubleViewModel>) delegate(EditableDoubleViewModel _i) { SmallFacesTolerance = _i; });
		}

		global::ManagedUI.Interop.EditableDoubleViewModel oldValue = m_SmallFacesTolerance;
		if (!Object.ReferenceEquals(oldValue, value)) 
		{
			m_SmallFacesTolerance = value;
			RaisePropertyChanged("SmallFacesTolerance");
			// A replaced value is disposed only on a real change. Assigning the current instance
			// again skips both the notification and the dispose.
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}
		GC.KeepAlive(this);
	}
}

public EditableBoolViewModel SmallEdges
{
	get
	{ 
		return m_SmallEdges;
	}

	private set
	{ 
		if (value != null)
		{
			RegisterBoolPropertyDestroyer((Action<EditableBoolViewModel>) delegate(EditableBoolViewModel _i) { SmallEdges = _i; });
		}

		global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_SmallEdges;
		if (!Object.ReferenceEquals(oldValue, value)) 
		{
			m_SmallEdges = value;
			RaisePropertyChanged("SmallEdges");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}
		GC.KeepAlive(this);
	}
}

public EditableDoubleViewModel SmallEdgesTolerance
{
	get
	{ 
		return m_SmallEdgesTolerance;
	}

	private set
	{ 
		if (value != null)
		{
			RegisterDoublePropertyDestroyer((Action<EditableDoubleViewModel>) delegate(EditableDoubleViewModel _i) { SmallEdgesTolerance = _i; });
		}

		global::ManagedUI.Interop.EditableDoubleViewModel oldValue = m_SmallEdgesTolerance;
		if (!Object.ReferenceEquals(oldValue, value)) 
		{
			m_SmallEdgesTolerance = value;
			RaisePropertyChanged("SmallEdgesTolerance");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}
		GC.KeepAlive(this);
	}
}

public EditableBoolViewModel Spikes
{
	get
	{ 
		return m_Spikes;
	}

	private set
	{ 
		if (value != null)
		{
			// Example: if Spikes got a second non-null instance, the list would hold two Spikes
			// entries. At disposal the first entry disposes the current value, and the second
			// finds null and does nothing.
			RegisterBoolPropertyDestroyer((Action<EditableBoolViewModel>) delegate(EditableBoolViewModel _i) { Spikes = _i; });
		}

		global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_Spikes;
		if (!Object.ReferenceEquals(oldValue, value)) 
		{
			m_Spikes = value;
			RaisePropertyChanged("Spikes");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}
		GC.KeepAlive(this);
	}
}

public EditableDoubleViewModel SpikesTolerance
{
	get
	{ 
		return m_SpikesTolerance;
	}

	private set
	{ 
		if (value != null)
		{
			RegisterDoublePropertyDestroyer((Action<EditableDoubleViewModel>) delegate(EditableDoubleViewModel _i) { SpikesTolerance = _i; });
		}

		global::ManagedUI.Interop.EditableDoubleViewModel oldValue = m_SpikesTolerance;
		if (!Object.ReferenceEquals(oldValue, value)) 
		{
			m_SpikesTolerance = value;
			RaisePropertyChanged("SpikesTolerance");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}
		GC.KeepAlive(this);
	}
}

public EditableBoolViewModel SliverFaces
{
	get
	{ 
		return m_SliverFaces;
	}

	private set
	{ 
		if (value != null)
		{
			RegisterBoolPropertyDestroyer((Action<EditableBoolViewModel>) delegate(EditableBoolViewModel _i) { SliverFaces = _i; });
		}

		global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_SliverFaces;
		if (!Object.ReferenceEquals(oldValue, value)) 
		{
			m_SliverFaces = value;
			RaisePropertyChanged("SliverFaces");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}
		GC.KeepAlive(this);
	}
}
public EditableDoubleViewModel SliverFacesTolerance
{
	get
	{ 
		return m_SliverFacesTolerance;
	}

	private set
	{ 
		if (value != null)
		{
			RegisterDoublePropertyDestroyer((Action<EditableDoubleViewModel>) delegate(EditableDoubleViewModel _i) { SliverFacesTolerance = _i; });
		}

		global::ManagedUI.Interop.EditableDoubleViewModel oldValue = m_SliverFacesTolerance;
		if (!Object.ReferenceEquals(oldValue, value)) 
		{
			m_SliverFacesTolerance = value;
			RaisePropertyChanged("SliverFacesTolerance");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}
		GC.KeepAlive(this);
	}
}
public EditableBoolViewModel Gashes
{
	get
	{ 
		return m_Gashes;
	}

	private set
	{ 
		if (value != null)
		{
			RegisterBoolPropertyDestroyer((Action<EditableBoolViewModel>) delegate(EditableBoolViewModel _i) { Gashes = _i; });
		}

		global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_Gashes;
		if (!Object.ReferenceEquals(oldValue, value)) 
		{
			m_Gashes = value;
			RaisePropertyChanged("Gashes");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}
		GC.KeepAlive(this);
	}
}
public EditableDoubleViewModel GashesTolerance
{
	get
	{ 
		return m_GashesTolerance;
	}

	private set
	{ 
		if (value != null)
		{
			RegisterDoublePropertyDestroyer((Action<EditableDoubleViewModel>) delegate(EditableDoubleViewModel _i) { GashesTolerance = _i; });
		}

		global::ManagedUI.Interop.EditableDoubleViewModel oldValue = m_GashesTolerance;
		// The null passed at disposal also arrives here. The field becomes null, listeners are
		// notified, and the old tolerance is disposed.
		if (!Object.ReferenceEquals(oldValue, value)) 
		{
			m_GashesTolerance = value;
			RaisePropertyChanged("GashesTolerance");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}
		GC.KeepAlive(this);
	}
}
public EditableDoubleViewModel GashesAspectRatio
{
	get
	{ 
		return m_GashesAspectRatio;
	}

	private set
	{ 
		if (value != null)
		{
			// Gashes is the only flag with two double settings, this aspect ratio and the
			// tolerance above, and each one registers separately.
			RegisterDoublePropertyDestroyer((Action<EditableDoubleViewModel>) delegate(EditableDoubleViewModel _i) { GashesAspectRatio = _i; });
		}

		global::ManagedUI.Interop.EditableDoubleViewModel oldValue = m_GashesAspectRatio;
		if (!Object.ReferenceEquals(oldValue, value)) 
		{
			m_GashesAspectRatio = value;
			RaisePropertyChanged("GashesAspectRatio");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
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
			// Preview is the last editable value registered, so it is nulled twelfth, just before
			// the entity collection.
			RegisterBoolPropertyDestroyer((Action<EditableBoolViewModel>) delegate(EditableBoolViewModel _i) { Preview = _i; });
		}

		global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_Preview;
		if (!Object.ReferenceEquals(oldValue, value)) 
		{
			m_Preview = value;
			// Raised after the field is updated, so a handler that reads Preview already sees the
			// new instance before the old one is disposed.
			RaisePropertyChanged("Preview");
			if (oldValue != null)
			{
				oldValue.Dispose();
			}
		}
		GC.KeepAlive(this);
	}
}
public SolidEntityReferenceViewModelCollection SolidEntityReferences
{
	get
	{ 
		return m_SolidEntityReferences;
	}

	private set
	{ 
		if (value != null)
		{
			// This registration happens when InitializeCollection hands the new collection to this
			// setter from the constructor, which makes it the last destroyer in the list.
			RegisterCollectionPropertyDestroyer((Action<SolidEntityReferenceViewModelCollection>) delegate(SolidEntityReferenceViewModelCollection _i) { SolidEntityReferences = _i; });
		}

		SolidEntityReferenceViewModelCollection oldValue = m_SolidEntityReferences;
		if (!Object.ReferenceEquals(oldValue, value)) 
		{
			m_SolidEntityReferences = value;
			RaisePropertyChanged("SolidEntityReferences");
			// At disposal, the null call disposes the collection built in the constructor, after
			// listeners are told the property is now null.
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
	// The finally blocks make the base chain run even if DisposeManaged throws. On the finalizer
	// path only the DisposeUnmanaged methods and the base's run.
	if (disposing)
	{
		try
		{
			DisposeManaged();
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
