/*
 * View model for a sweep dialog that binds UI commands and editable fields to a native manager.
 * The constructor builds fifteen commands, fourteen of which call a native handler on NativeModel
 * when run. It also builds editable bool and string view models and a chain-reference collection.
 * Each command and editable-field setter follows one pattern: register a resetting lambda with the
 * base, swap the field, raise the change, then dispose the old value. Changes to ModifyParams,
 * OperationType or TargetBody also announce EnableCutBoss, and SetOperationTypeCommand reaches
 * that path by writing OperationType. Dispose marks the instance and always defers to the base.
 */
using System;
using System.Windows.Input;
using System.Collections.Generic;
using System.ComponentModel;
using ManagedUI.Interop;
namespace JalnoNor.Interop
{
public partial class SolidsSweepClassicManagerViewModel : DialogViewModelBase3
{
	/// <summary>
	/// Records that Dispose(true) has already run once for this class; see Dispose for what it does
	/// and does not skip.
	/// </summary>
	private bool m_IsDisposed = false;

	private ICommand m_PreviewCommand;
	private ICommand m_OKNewCommand;
	private ICommand m_OKRegenCommand;
	private ICommand m_SetOperationTypeCommand;
	private ICommand m_SelectTargetBodyCommand;
	private ICommand m_RemoveChainCommand;
	private ICommand m_AddChainsCommand;
	private ICommand m_RechainAllCommand;
	private ICommand m_SelectAlongChainCommand;
	private ICommand m_TargetBodyNameGotFocusCommand;
	private ICommand m_TargetBodyNameLostFocusCommand;
	private ICommand m_AlongChainNameGotFocusCommand;
	private ICommand m_AlongChainNameLostFocusCommand;
	private ICommand m_ListGotFocusCommand;
	private ICommand m_ListLostFocusCommand;
	/// <summary>
	/// Editable field view models; each is created in the constructor and disposed when replaced
	/// through its setter.
	/// </summary>
	private ManagedUI.Interop.EditableBoolViewModel m_Preview;
	private ManagedUI.Interop.EditableStringViewModel m_TargetBodyName;
	private ManagedUI.Interop.EditableBoolViewModel m_CreateASingleOperation;
	private ManagedUI.Interop.EditableStringViewModel m_Name;
	private ManagedUI.Interop.EditableStringViewModel m_AlongChainName;

/// <summary>
/// Chain references held by this view model, replaced and disposed the same way as the editable
/// fields.
/// </summary>
private MCCoreBase.Interop.Chaining.ChainReferenceViewModelCollection m_SolidChainReferences;
	/// <summary>
	/// Runs after the base constructor, so OK, Cancel and Help already exist when these commands
	/// are created. Every value assigned here is non-null, so each setter call also registers a
	/// resetting lambda.
	/// </summary>
	public unsafe SolidsSweepClassicManagerViewModel(ISolidsSweepClassicManager* pNativeModel)
		: base(pNativeModel)
	{
		// The lambdas read NativeModel when the command executes, not when it is created, so they
		// use whatever native manager the base holds at that moment.
		PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
		// OKNew calls the native OnOKCommand, the same handler the inherited OKCommand calls.
		OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
		OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
		// This is the only command handled in managed code: DelegateCommand<int> passes its int
		// parameter to OnSetOperationTypeCommand, which stores it in OperationType.
		SetOperationTypeCommand = new ManagedUI.DelegateCommand<int>(value => OnSetOperationTypeCommand(value));
		SelectTargetBodyCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectTargetBodyCommand());
		RemoveChainCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveChainCommand());
		AddChainsCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddChainsCommand());
		RechainAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRechainAllCommand());
		SelectAlongChainCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectAlongChainCommand());
		// Focus entering and leaving the target-body name, the along-chain name and the list is
		// reported to native code as paired Got/Lost commands that take no parameter.
		TargetBodyNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameGotFocusCommand());
		TargetBodyNameLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameLostFocusCommand());
		AlongChainNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAlongChainNameGotFocusCommand());
		AlongChainNameLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAlongChainNameLostFocusCommand());
		ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
		ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
		// The editable view models start with the defaults of their parameterless constructors;
		// nothing is read from the native model here.
		Preview = new ManagedUI.Interop.EditableBoolViewModel();
		TargetBodyName = new ManagedUI.Interop.EditableStringViewModel();
		CreateASingleOperation = new ManagedUI.Interop.EditableBoolViewModel();
		Name = new ManagedUI.Interop.EditableStringViewModel();
		AlongChainName = new ManagedUI.Interop.EditableStringViewModel();
		SolidChainReferences = new MCCoreBase.Interop.Chaining.ChainReferenceViewModelCollection();
	}
/// <summary>
/// Raises the named change through the base and, for ModifyParams, OperationType or TargetBody,
/// raises EnableCutBoss as well. For example, setting OperationType to 2 raises OperationType and
/// then EnableCutBoss. The nested call re-enters this override, but EnableCutBoss is not in the
/// list, so recursion stops after one level. Base-class setters also dispatch here, even while the
/// base constructor runs, and this override reads no instance fields.
/// </summary>
public override unsafe void RaisePropertyChanged(string propertyName)
{
    base.RaisePropertyChanged(propertyName);
    // The list is built anew on each call; Contains uses string equality, so names must match
    // exactly, including case.
    List<string> dependantPropertyNames = new List <string> () {"ModifyParams", "OperationType", "TargetBody"};

    if(dependantPropertyNames.Contains(propertyName))
    {
        RaisePropertyChanged("EnableCutBoss");
    }
}	[DisplayName("Preview")]
public ICommand PreviewCommand
{
	get
	{
		return m_PreviewCommand;
	}
	// This setter pattern is shared by every command below. A non-null value registers a lambda
	// that writes back through this property. The old command is then captured, the field is
	// replaced and announced, and only after that is the old command disposed if it implements
	// IDisposable.
	private set
	{
		if (value != null)
		{
			// The lambda captures this instance and assigns through the property, so calling it
			// with null runs this setter again and disposes the current command.
			RegisterCommandDestroyer(command => PreviewCommand = command);
		}
		var spUnregistered = m_PreviewCommand;
		// This is a reference comparison: assigning the command already stored raises nothing and
		// disposes nothing, though a non-null value has already been registered above.
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_PreviewCommand = value;
			RaisePropertyChanged("PreviewCommand");
			// Disposal follows the notification so listeners move to the new command first;
			// ICommand itself is not IDisposable, hence the as-cast.
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
		}
		// Keeps this instance reachable until the setter returns, so a finalizer cannot run during
		// the swap.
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
		var spUnregistered = m_OKNewCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_OKNewCommand = value;
			RaisePropertyChanged("OKNewCommand");
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
[DisplayName("OKRegen")]
public ICommand OKRegenCommand
{
	get
	{
		return m_OKRegenCommand;
	}
	private set
	{
		if (value != null)
		{
			RegisterCommandDestroyer(command => OKRegenCommand = command);
		}
		var spUnregistered = m_OKRegenCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_OKRegenCommand = value;
			RaisePropertyChanged("OKRegenCommand");
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
/// <summary>
/// Holds the DelegateCommand&lt;int&gt;; under the same setter pattern, the generic command is
/// disposed on replacement only if it implements IDisposable.
/// </summary>
[DisplayName("SetOperationType")]
public ICommand SetOperationTypeCommand
{
	get
	{
		return m_SetOperationTypeCommand;
	}
	private set
	{
		if (value != null)
		{
			RegisterCommandDestroyer(command => SetOperationTypeCommand = command);
		}
		var spUnregistered = m_SetOperationTypeCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_SetOperationTypeCommand = value;
			RaisePropertyChanged("SetOperationTypeCommand");
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
[DisplayName("SelectTargetBody")]
public ICommand SelectTargetBodyCommand
{
	get
	{
		return m_SelectTargetBodyCommand;
	}
	private set
	{
		if (value != null)
		{
			RegisterCommandDestroyer(command => SelectTargetBodyCommand = command);
		}
		var spUnregistered = m_SelectTargetBodyCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_SelectTargetBodyCommand = value;
			RaisePropertyChanged("SelectTargetBodyCommand");
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
[DisplayName("RemoveChain")]
public ICommand RemoveChainCommand
{
	get
	{
		return m_RemoveChainCommand;
	}
	private set
	{
		if (value != null)
		{
			RegisterCommandDestroyer(command => RemoveChainCommand = command);
		}
		var spUnregistered = m_RemoveChainCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_RemoveChainCommand = value;
			RaisePropertyChanged("RemoveChainCommand");
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
[DisplayName("AddChains")]
public ICommand AddChainsCommand
{
	get
	{
		return m_AddChainsCommand;
	}
	private set
	{
		if (value != null)
		{
			RegisterCommandDestroyer(command => AddChainsCommand = command);
		}
		var spUnregistered = m_AddChainsCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_AddChainsCommand = value;
			RaisePropertyChanged("AddChainsCommand");
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
[DisplayName("RechainAll")]
public ICommand RechainAllCommand
{
	get
	{
		return m_RechainAllCommand;
	}
	private set
	{
		if (value != null)
		{
			RegisterCommandDestroyer(command => RechainAllCommand = command);
		}
		var spUnregistered = m_RechainAllCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_RechainAllCommand = value;
			RaisePropertyChanged("RechainAllCommand");
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
[DisplayName("SelectAlongChain")]
public ICommand SelectAlongChainCommand
{
	get
	{
		return m_SelectAlongChainCommand;
	}
	private set
	{
		if (value != null)
		{
			RegisterCommandDestroyer(command => SelectAlongChainCommand = command);
		}
		var spUnregistered = m_SelectAlongChainCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_SelectAlongChainCommand = value;
			RaisePropertyChanged("SelectAlongChainCommand");
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
[DisplayName("TargetBodyNameGotFocus")]
public ICommand TargetBodyNameGotFocusCommand
{
	get
	{
		return m_TargetBodyNameGotFocusCommand;
	}
	private set
	{
		if (value != null)
		{
			RegisterCommandDestroyer(command => TargetBodyNameGotFocusCommand = command);
		}
		var spUnregistered = m_TargetBodyNameGotFocusCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_TargetBodyNameGotFocusCommand = value;
			RaisePropertyChanged("TargetBodyNameGotFocusCommand");
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
[DisplayName("TargetBodyNameLostFocus")]
public ICommand TargetBodyNameLostFocusCommand
{
	get
	{
		return m_TargetBodyNameLostFocusCommand;
	}
	private set
	{
		if (value != null)
		{
			RegisterCommandDestroyer(command => TargetBodyNameLostFocusCommand = command);
		}
		var spUnregistered = m_TargetBodyNameLostFocusCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_TargetBodyNameLostFocusCommand = value;
			RaisePropertyChanged("TargetBodyNameLostFocusCommand");
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
[DisplayName("AlongChainNameGotFocus")]
public ICommand AlongChainNameGotFocusCommand
{
	get
	{
		return m_AlongChainNameGotFocusCommand;
	}
	private set
	{
		if (value != null)
		{
			RegisterCommandDestroyer(command => AlongChainNameGotFocusCommand = command);
		}
		var spUnregistered = m_AlongChainNameGotFocusCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_AlongChainNameGotFocusCommand = value;
			RaisePropertyChanged("AlongChainNameGotFocusCommand");
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
[DisplayName("AlongChainNameLostFocus")]
public ICommand AlongChainNameLostFocusCommand
{
	get
	{
		return m_AlongChainNameLostFocusCommand;
	}
	private set
	{
		if (value != null)
		{
			RegisterCommandDestroyer(command => AlongChainNameLostFocusCommand = command);
		}
		var spUnregistered = m_AlongChainNameLostFocusCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_AlongChainNameLostFocusCommand = value;
			RaisePropertyChanged("AlongChainNameLostFocusCommand");
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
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
			RegisterCommandDestroyer(command => ListGotFocusCommand = command);
		}
		var spUnregistered = m_ListGotFocusCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_ListGotFocusCommand = value;
			RaisePropertyChanged("ListGotFocusCommand");
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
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
			RegisterCommandDestroyer(command => ListLostFocusCommand = command);
		}
		var spUnregistered = m_ListLostFocusCommand;
		if (spUnregistered != value)
		{
			var spUnregisteredAsDisposable = spUnregistered as IDisposable;
			m_ListLostFocusCommand = value;
			RaisePropertyChanged("ListLostFocusCommand");
			if(spUnregisteredAsDisposable != null) spUnregisteredAsDisposable.Dispose();
		}
		GC.KeepAlive(this);
	}
}
	/// <summary>
	/// Editable field setters follow the command pattern, but the old value's type is known to be
	/// disposable, so it is disposed directly without a cast.
	/// </summary>
	public ManagedUI.Interop.EditableBoolViewModel Preview
	{
		get
	    {
			return m_Preview;
	    }
		private set
		{
			if (value != null)
			{
				RegisterBoolPropertyDestroyer(viewModel => Preview = viewModel);
			}
			ManagedUI.Interop.EditableBoolViewModel vUnreg;
			var spUnregistered = m_Preview;
			if (spUnregistered != value)
			{
				// vUnreg keeps the old view model reachable for disposal after the field has been
				// overwritten.
				vUnreg = spUnregistered;

				m_Preview = value;
				RaisePropertyChanged("Preview");
				// Disposal comes last, after listeners have been told of the replacement; a null
				// old value, as on the first assignment in the constructor, is skipped.
				if (vUnreg != null) vUnreg.Dispose();
			}
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// TargetBodyName, Name and AlongChainName register through the string-specific method, while
	/// Preview and CreateASingleOperation use the bool one, matching each lambda's parameter type.
	/// </summary>
	public ManagedUI.Interop.EditableStringViewModel TargetBodyName
	{
		get
	    {
			return m_TargetBodyName;
	    }
		private set
		{
			if (value != null)
			{
				RegisterStringPropertyDestroyer(viewModel => TargetBodyName = viewModel);
			}
			ManagedUI.Interop.EditableStringViewModel vUnreg;
			var spUnregistered = m_TargetBodyName;
			if (spUnregistered != value)
			{
				vUnreg = spUnregistered;

				m_TargetBodyName = value;
				RaisePropertyChanged("TargetBodyName");
				if (vUnreg != null) vUnreg.Dispose();
			}
			GC.KeepAlive(this);
		}
	}
	public ManagedUI.Interop.EditableBoolViewModel CreateASingleOperation
	{
		get
	    {
			return m_CreateASingleOperation;
	    }
		private set
		{
			if (value != null)
			{
				RegisterBoolPropertyDestroyer(viewModel => CreateASingleOperation = viewModel);
			}
			ManagedUI.Interop.EditableBoolViewModel vUnreg;
			var spUnregistered = m_CreateASingleOperation;
			if (spUnregistered != value)
			{
				vUnreg = spUnregistered;

				m_CreateASingleOperation = value;
				RaisePropertyChanged("CreateASingleOperation");
				if (vUnreg != null) vUnreg.Dispose();
			}
			GC.KeepAlive(this);
		}
	}
	public ManagedUI.Interop.EditableStringViewModel Name
	{
		get
	    {
			return m_Name;
	    }
		private set
		{
			if (value != null)
			{
				RegisterStringPropertyDestroyer(viewModel => Name = viewModel);
			}
			ManagedUI.Interop.EditableStringViewModel vUnreg;
			var spUnregistered = m_Name;
			if (spUnregistered != value)
			{
				vUnreg = spUnregistered;

				m_Name = value;
				RaisePropertyChanged("Name");
				if (vUnreg != null) vUnreg.Dispose();
			}
			GC.KeepAlive(this);
		}
	}
	public ManagedUI.Interop.EditableStringViewModel AlongChainName
	{
		get
	    {
			return m_AlongChainName;
	    }
		private set
		{
			if (value != null)
			{
				RegisterStringPropertyDestroyer(viewModel => AlongChainName = viewModel);
			}
			ManagedUI.Interop.EditableStringViewModel vUnreg;
			var spUnregistered = m_AlongChainName;
			if (spUnregistered != value)
			{
				vUnreg = spUnregistered;

				m_AlongChainName = value;
				RaisePropertyChanged("AlongChainName");
				if (vUnreg != null) vUnreg.Dispose();
			}
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Chain collection property; it registers through RegisterChainPropertyDestroyer, and the old
	/// collection is disposed like an editable field.
	/// </summary>
	public MCCoreBase.Interop.Chaining.ChainReferenceViewModelCollection SolidChainReferences
	{
		get
	    {
			return m_SolidChainReferences;
	    }
		private set
		{
			if (value != null)
			{
				RegisterChainPropertyDestroyer(chains => SolidChainReferences = chains);
			}
			MCCoreBase.Interop.Chaining.ChainReferenceViewModelCollection vUnreg;
			var spUnregistered = m_SolidChainReferences;
			if (spUnregistered != value)
			{
				vUnreg = spUnregistered;

				m_SolidChainReferences = value;
				RaisePropertyChanged("SolidChainReferences");
				if (vUnreg != null) vUnreg.Dispose();
			}
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Invoked by SetOperationTypeCommand; going through the OperationType setter raises
	/// OperationType and, via the override above, EnableCutBoss.
	/// </summary>
	private void OnSetOperationTypeCommand(int value)
	{
		this.OperationType = value;
	}
	/// <summary>
	/// Sets the disposed flag on the first managed call and then always runs the base Dispose with
	/// the same flag.
	/// </summary>
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			try
			{
				// The early return still passes through finally, so base.Dispose(true) runs on
				// every call; the flag only records that this class has already seen one.
				if(m_IsDisposed)
				{
					return;
				}
				
				m_IsDisposed = true;
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			// The finalizer path has no work of its own here and forwards false to the base.
			try
			{
				
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}

	/// <summary>
	/// Backing value for OperationType; it starts at 0, and nothing in this class sends it to
	/// native code.
	/// </summary>
	private int m_OperationType;

	public int OperationType
	{
		get { return m_OperationType; }
		// Unlike the other setters, this one has no equality check: each assignment, even of the
		// same value, raises OperationType and so also EnableCutBoss.
		set { m_OperationType = value; RaisePropertyChanged("OperationType"); }
	}
}
}
