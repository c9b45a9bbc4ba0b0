/*
 * Exposes a circular-pattern dialog's state to a bound view as ICommand objects and editable value
 * models, built over a native ISolidsCircularPatternManager that is handed to the base. The
 * constructor creates every command and value model and binds the two reference collections. Each
 * assignment goes through a private setter that registers a reassigning callback with the base,
 * swaps the field, raises PropertyChanged and then disposes the object it replaced. Most commands
 * forward straight to a NativeModel handler, while the pattern-type and distribution commands only
 * store an int locally. Dispose marks the instance disposed on the managed path and always calls
 * the base.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.ComponentModel;
using ManagedUI.Interop;

namespace JalnoNor.Interop
{
  public partial class SolidsCircularPatternManagerViewModel : SolidCommandViewModel
	{
		private bool m_IsDisposed;
		
		private ICommand m_PreviewCommand;
		
		private ICommand m_OKNewCommand;
		
		private ICommand m_OKRegenCommand;
		
		private ICommand m_SetPatternTypeCommand;
		
		private ICommand m_SelectSolidBodyCommand;
		
		private ICommand m_TargetBodyNameGotFocusCommand;
		
		private ICommand m_TargetBodyNameLostFocusCommand;
		
		private ICommand m_AddSelectionCommand;
		
		private ICommand m_MakeSelectionCommand;
		
		private ICommand m_DeleteEntityCommand;
		
		private ICommand m_SetCenterPointCommand;
		
		private ICommand m_SetDistributionCommand;
		
		private ICommand m_RemoveInstanceCommand;
		
		private ICommand m_ResetInstanceCommand;
		
		private ICommand m_ListGotFocusCommand;
		
		private ICommand m_ListLostFocusCommand;
		
		private ICommand m_ResultListGotFocusCommand;
		
		private ICommand m_ResultListLostFocusCommand;
		
		private EditableBoolViewModel m_Preview;
		
		private EditableStringViewModel m_Name;
		
		private EditableBoolViewModel m_DoNotCreateModelHistory;
		
		private EditableStringViewModel m_TargetBodyName;
		
		private EditableIntViewModel m_Instances;
		
		private EditableStringViewModel m_CenterPointString;
		
		private EditableDoubleViewModel m_Angle;
		
		private EditableBoolViewModel m_TotalSweepAngle;
		
		private EditableBoolViewModel m_Reverse;
		
		private SolidInstanceReferenceViewModelCollection m_SolidInstanceReferences;
		
		private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;

    /// <summary>
    /// Every backing field starts null, so each property assignment here passes the non-null check,
    /// registers its callback, stores the new object and raises PropertyChanged. Because each
    /// previous value is null, nothing is disposed. The lambdas read NativeModel when the command
    /// runs, not when it is built, so they use whatever the base exposes at that time.
    /// </summary>
    public unsafe SolidsCircularPatternManagerViewModel(ISolidsCircularPatternManager* pNativeModel)
      : base(pNativeModel)
    {
      PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
      // OKNewCommand forwards to OnOKCommand rather than to a handler named after it, while
      // OKRegenCommand forwards to OnOKRegenCommand. Keep the pairing in mind when changing either
      // one.
      OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
      OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
      // Unlike the commands around it, this one takes an int and never calls the native model. The
      // value goes through OnSetPatternTypeCommand into the local OperationType property, which
      // raises its own PropertyChanged.
      SetPatternTypeCommand = new ManagedUI.DelegateCommand<int>(value => OnSetPatternTypeCommand(value));
      SelectSolidBodyCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectSolidBodyCommand());
      TargetBodyNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameGotFocusCommand());
      TargetBodyNameLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameLostFocusCommand());
      AddSelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddSelectionCommand());
      MakeSelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnMakeSelectionCommand());
      DeleteEntityCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnDeleteEntityCommand());
      SetCenterPointCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSetCenterPointCommand());
      // Follows the same local route as SetPatternTypeCommand. For example, executing it with 2
      // leaves Distribution at 2 and raises PropertyChanged for Distribution; NativeModel is not
      // called.
      SetDistributionCommand = new ManagedUI.DelegateCommand<int>(value => OnSetDistributionCommand(value));
      RemoveInstanceCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveInstanceCommand());
      ResetInstanceCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnResetInstanceCommand());
      ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
      ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
      ResultListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnResultListGotFocusCommand());
      ResultListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnResultListLostFocusCommand());
      // The value models are created empty. This constructor copies no values from the native
      // model into them.
      Preview = new EditableBoolViewModel();
      Name = new EditableStringViewModel();
      DoNotCreateModelHistory = new EditableBoolViewModel();
      TargetBodyName = new EditableStringViewModel();
      Instances = new EditableIntViewModel();
      CenterPointString = new EditableStringViewModel();
      Angle = new EditableDoubleViewModel();
      TotalSweepAngle = new EditableBoolViewModel();
      Reverse = new EditableBoolViewModel();
      // The host fills the pattern's instances and its target bodies.
      BindInstanceCollection(collection => SolidInstanceReferences = collection, null);
      // Each Bind call receives a callback that assigns through the property setter. A collection
      // passed to that callback therefore goes through registration, notification and disposal of
      // the previous collection, just like a direct assignment.
      BindEntityCollection(collection => SolidEntityReferences = collection, null);
    }

    /// <summary>
    /// DisplayName holds the short name without the Command suffix. The name passed to
    /// RaisePropertyChanged below is the full property name, because a binding only refreshes when
    /// the notified name matches the property.
    /// </summary>
    [DisplayName("Preview")]
    public ICommand PreviewCommand
		{
		  get
      {
        // The field is copied to a local before KeepAlive so this object stays reachable until the
        // read finishes. Every getter in this class has the same shape.
        ICommand result = m_PreviewCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        // Registration runs on every non-null assignment and before the same-reference check, so
        // reassigning the current command still calls RegisterCommandDestroyer. Assigning null
        // skips registration but still replaces the old command and disposes it.
        if (value != null)
          RegisterCommandDestroyer(v => PreviewCommand = v);
		    ICommand value2 = m_PreviewCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    // The field is swapped and listeners are notified before the old command is disposed,
		    // so a PropertyChanged handler sees the new command while the old one has not yet been
		    // disposed. The old command is disposed only if it implements IDisposable; otherwise
		    // it is simply dropped.
		    m_PreviewCommand = value;
		    RaisePropertyChanged("PreviewCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    /// <summary>
    /// Executing SetPatternTypeCommand with 3 ends here and leaves OperationType at 3. The value is
    /// not range-checked, so any int the view supplies is stored.
    /// </summary>
    private void OnSetPatternTypeCommand(int value) {
      OperationType = value;
    }

    private void OnSetDistributionCommand(int value) {
      Distribution = value;
    }

    [DisplayName("OKNew")]
    public ICommand OKNewCommand
		{
		  get
      {
        ICommand result = m_OKNewCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterCommandDestroyer(v => OKNewCommand = v);
		    ICommand value2 = m_OKNewCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_OKNewCommand = value;
		    RaisePropertyChanged("OKNewCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    [DisplayName("OKRegen")]
    public ICommand OKRegenCommand
		{
		  get
      {
        ICommand result = m_OKRegenCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterCommandDestroyer(v => OKRegenCommand = v);
		    ICommand value2 = m_OKRegenCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_OKRegenCommand = value;
		    RaisePropertyChanged("OKRegenCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    [DisplayName("SetPatternType")]
    public ICommand SetPatternTypeCommand
		{
		  get
      {
        ICommand result = m_SetPatternTypeCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterCommandDestroyer(v => SetPatternTypeCommand = v);
		    ICommand value2 = m_SetPatternTypeCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_SetPatternTypeCommand = value;
		    RaisePropertyChanged("SetPatternTypeCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    [DisplayName("SelectSolidBody")]
    public ICommand SelectSolidBodyCommand
		{
		  get
      {
        ICommand result = m_SelectSolidBodyCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterCommandDestroyer(v => SelectSolidBodyCommand = v);
		    ICommand value2 = m_SelectSolidBodyCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_SelectSolidBodyCommand = value;
		    RaisePropertyChanged("SelectSolidBodyCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    [DisplayName("TargetBodyNameGotFocus")]
    public ICommand TargetBodyNameGotFocusCommand
		{
		  get
      {
        ICommand result = m_TargetBodyNameGotFocusCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        // The got-focus and lost-focus commands come in pairs, each member forwarding to its own
        // native handler. Each member of a pair is registered, replaced and disposed on its own.
        if (value != null)
          RegisterCommandDestroyer(v => TargetBodyNameGotFocusCommand = v);
		    ICommand value2 = m_TargetBodyNameGotFocusCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_TargetBodyNameGotFocusCommand = value;
		    RaisePropertyChanged("TargetBodyNameGotFocusCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    [DisplayName("TargetBodyNameLostFocus")]
    public ICommand TargetBodyNameLostFocusCommand
		{
		  get
      {
        ICommand result = m_TargetBodyNameLostFocusCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterCommandDestroyer(v => TargetBodyNameLostFocusCommand = v);
		    ICommand value2 = m_TargetBodyNameLostFocusCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_TargetBodyNameLostFocusCommand = value;
		    RaisePropertyChanged("TargetBodyNameLostFocusCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    [DisplayName("AddSelection")]
    public ICommand AddSelectionCommand
		{
		  get
      {
        ICommand result = m_AddSelectionCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterCommandDestroyer(v => AddSelectionCommand = v);
		    ICommand value2 = m_AddSelectionCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_AddSelectionCommand = value;
		    RaisePropertyChanged("AddSelectionCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    [DisplayName("MakeSelection")]
    public ICommand MakeSelectionCommand
		{
		  get
      {
        ICommand result = m_MakeSelectionCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterCommandDestroyer(v => MakeSelectionCommand = v);
		    ICommand value2 = m_MakeSelectionCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_MakeSelectionCommand = value;
		    RaisePropertyChanged("MakeSelectionCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    [DisplayName("DeleteEntity")]
    public ICommand DeleteEntityCommand
		{
		  get
      {
        ICommand result = m_DeleteEntityCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterCommandDestroyer(v => DeleteEntityCommand = v);
		    ICommand value2 = m_DeleteEntityCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_DeleteEntityCommand = value;
		    RaisePropertyChanged("DeleteEntityCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    [DisplayName("SetCenterPoint")]
    public ICommand SetCenterPointCommand
		{
		  get
      {
        ICommand result = m_SetCenterPointCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterCommandDestroyer(v => SetCenterPointCommand = v);
		    ICommand value2 = m_SetCenterPointCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_SetCenterPointCommand = value;
		    RaisePropertyChanged("SetCenterPointCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    [DisplayName("SetDistribution")]
    public ICommand SetDistributionCommand
		{
		  get
      {
        ICommand result = m_SetDistributionCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterCommandDestroyer(v => SetDistributionCommand = v);
		    ICommand value2 = m_SetDistributionCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_SetDistributionCommand = value;
		    RaisePropertyChanged("SetDistributionCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    [DisplayName("RemoveInstance")]
    public ICommand RemoveInstanceCommand
		{
		  get
      {
        ICommand result = m_RemoveInstanceCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterCommandDestroyer(v => RemoveInstanceCommand = v);
		    ICommand value2 = m_RemoveInstanceCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_RemoveInstanceCommand = value;
		    RaisePropertyChanged("RemoveInstanceCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    [DisplayName("ResetInstance")]
    public ICommand ResetInstanceCommand
		{
		  get
      {
        ICommand result = m_ResetInstanceCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterCommandDestroyer(v => ResetInstanceCommand = v);
		    ICommand value2 = m_ResetInstanceCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_ResetInstanceCommand = value;
		    RaisePropertyChanged("ResetInstanceCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    [DisplayName("ListGotFocus")]
    public ICommand ListGotFocusCommand
		{
		  get
      {
        ICommand result = m_ListGotFocusCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterCommandDestroyer(v => ListGotFocusCommand = v);
		    ICommand value2 = m_ListGotFocusCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_ListGotFocusCommand = value;
		    RaisePropertyChanged("ListGotFocusCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    [DisplayName("ListLostFocus")]
    public ICommand ListLostFocusCommand
		{
		  get
      {
        ICommand result = m_ListLostFocusCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterCommandDestroyer(v => ListLostFocusCommand = v);
		    ICommand value2 = m_ListLostFocusCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_ListLostFocusCommand = value;
		    RaisePropertyChanged("ListLostFocusCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    [DisplayName("ResultListGotFocus")]
    public ICommand ResultListGotFocusCommand
		{
		  get
      {
        ICommand result = m_ResultListGotFocusCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterCommandDestroyer(v => ResultListGotFocusCommand = v);
		    ICommand value2 = m_ResultListGotFocusCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_ResultListGotFocusCommand = value;
		    RaisePropertyChanged("ResultListGotFocusCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    [DisplayName("ResultListLostFocus")]
    public ICommand ResultListLostFocusCommand
		{
		  get
      {
        ICommand result = m_ResultListLostFocusCommand;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterCommandDestroyer(v => ResultListLostFocusCommand = v);
		    ICommand value2 = m_ResultListLostFocusCommand;
		    if (value2 == value)
		      return;
		    ICommand disposable = value2;
		    m_ResultListLostFocusCommand = value;
		    RaisePropertyChanged("ResultListLostFocusCommand");
		    if (disposable is IDisposable disposable2)
		      disposable2.Dispose();
		    GC.KeepAlive(this);
		  }
		}

    public EditableBoolViewModel Preview
    {
		  get
      {
        EditableBoolViewModel result = m_Preview;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        // Value-model setters register through a method that matches the property type:
        // RegisterBoolProperty here, and RegisterStringProperty, RegisterIntProperty or
        // RegisterDoubleProperty elsewhere. A new editable property should use the one that
        // matches its type.
        if (value != null)
          RegisterBoolProperty(v => Preview = v);
        EditableBoolViewModel value2 = m_Preview;
        if (value2 == value)
          return;
        EditableBoolViewModel disposable = value2;
        m_Preview = value;
        RaisePropertyChanged("Preview");
        ((IDisposable)disposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    public EditableStringViewModel Name
    {
		  get
      {
        EditableStringViewModel result = m_Name;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterStringProperty(v => Name = v);
        EditableStringViewModel value2 = m_Name;
        if (value2 == value)
          return;
        EditableStringViewModel disposable = value2;
        m_Name = value;
        RaisePropertyChanged("Name");
        ((IDisposable)disposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    public EditableBoolViewModel DoNotCreateModelHistory
    {
		  get
      {
        EditableBoolViewModel result = m_DoNotCreateModelHistory;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterBoolProperty(v => DoNotCreateModelHistory = v);
        EditableBoolViewModel value2 = m_DoNotCreateModelHistory;
        if (value2 == value)
          return;
        EditableBoolViewModel disposable = value2;
        m_DoNotCreateModelHistory = value;
        RaisePropertyChanged("DoNotCreateModelHistory");
        ((IDisposable)disposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    public EditableStringViewModel TargetBodyName
    {
		  get
      {
        EditableStringViewModel result = m_TargetBodyName;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterStringProperty(v => TargetBodyName = v);
        EditableStringViewModel value2 = m_TargetBodyName;
        if (value2 == value)
          return;
        EditableStringViewModel disposable = value2;
        m_TargetBodyName = value;
        RaisePropertyChanged("TargetBodyName");
        ((IDisposable)disposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    public EditableIntViewModel Instances
    {
		  get
      {
        EditableIntViewModel result = m_Instances;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterIntProperty(v => Instances = v);
        EditableIntViewModel value2 = m_Instances;
        if (value2 == value)
          return;
        EditableIntViewModel disposable = value2;
        m_Instances = value;
        RaisePropertyChanged("Instances");
        ((IDisposable)disposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    public EditableStringViewModel CenterPointString
    {
		  get
      {
        EditableStringViewModel result = m_CenterPointString;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterStringProperty(v => CenterPointString = v);
        EditableStringViewModel value2 = m_CenterPointString;
        if (value2 == value)
          return;
        EditableStringViewModel disposable = value2;
        m_CenterPointString = value;
        RaisePropertyChanged("CenterPointString");
        ((IDisposable)disposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Angle uses the double registration, and TotalSweepAngle below is a separate bool model. This
    /// class keeps the two independent and derives neither from the other.
    /// </summary>
    public EditableDoubleViewModel Angle
    {
		  get
      {
        EditableDoubleViewModel result = m_Angle;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterDoubleProperty(v => Angle = v);
        EditableDoubleViewModel value2 = m_Angle;
        if (value2 == value)
          return;
        EditableDoubleViewModel disposable = value2;
        m_Angle = value;
        RaisePropertyChanged("Angle");
        ((IDisposable)disposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    public EditableBoolViewModel TotalSweepAngle
    {
		  get
      {
        EditableBoolViewModel result = m_TotalSweepAngle;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterBoolProperty(v => TotalSweepAngle = v);
        EditableBoolViewModel value2 = m_TotalSweepAngle;
        if (value2 == value)
          return;
        EditableBoolViewModel disposable = value2;
        m_TotalSweepAngle = value;
        RaisePropertyChanged("TotalSweepAngle");
        ((IDisposable)disposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    public EditableBoolViewModel Reverse
    {
		  get
      {
        EditableBoolViewModel result = m_Reverse;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterBoolProperty(v => Reverse = v);
        EditableBoolViewModel value2 = m_Reverse;
        if (value2 == value)
          return;
        EditableBoolViewModel disposable = value2;
        m_Reverse = value;
        RaisePropertyChanged("Reverse");
        ((IDisposable)disposable)?.Dispose();
        GC.KeepAlive(this);
      }
    }

    public SolidInstanceReferenceViewModelCollection SolidInstanceReferences
		{
		  get
      {
        SolidInstanceReferenceViewModelCollection result = m_SolidInstanceReferences;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        // Collections register through their own methods and are disposed after replacement, like
        // the value models. A caller still holding the old collection after the PropertyChanged
        // notification therefore holds an object on which Dispose has been called.
        if (value != null)
          RegisterInstanceCollectionProperty(v => SolidInstanceReferences = v);
        SolidInstanceReferenceViewModelCollection value2 = m_SolidInstanceReferences;
        if (value2 == value)
          return;
        SolidInstanceReferenceViewModelCollection disposable = value2;
        m_SolidInstanceReferences = value;
        RaisePropertyChanged("SolidInstanceReferences");
        ((IDisposable)disposable)?.Dispose();
        GC.KeepAlive(this);
      }
		}

    public SolidEntityReferenceViewModelCollection SolidEntityReferences
		{
		  get
      {
        SolidEntityReferenceViewModelCollection result = m_SolidEntityReferences;
        GC.KeepAlive(this);
        return result;
      }
		  private set
		  {
        if (value != null)
          RegisterEntityCollectionProperty(v => SolidEntityReferences = v);
        SolidEntityReferenceViewModelCollection value2 = m_SolidEntityReferences;
        if (value2 == value)
          return;
        SolidEntityReferenceViewModelCollection disposable = value2;
        m_SolidEntityReferences = value;
        RaisePropertyChanged("SolidEntityReferences");
        ((IDisposable)disposable)?.Dispose();
        GC.KeepAlive(this);
      }
		}

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // On the disposing path the flag is set only if it is not already set. The finally makes
      // sure base.Dispose(true) runs after that step even if the try block throws.
      if (A_0)
      {
        try
        {
          if (!m_IsDisposed)
            m_IsDisposed = true;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        // The non-disposing path does no local work and leaves m_IsDisposed unchanged before
        // passing false to the base.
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
    /// Handles the flag the same way as the disposing branch of Dispose. Calling it more than once
    /// leaves the flag true.
    /// </summary>
    private void ReleaseManaged() {
      if (!this.m_IsDisposed) this.m_IsDisposed = true;
    }

    /// <summary>
    /// This class holds no unmanaged field of its own; the native pointer was handed to the base.
    /// </summary>
    private void ReleaseUnmanaged() {
    }

    private int m_OperationType;

    public int OperationType
    {
      get { return m_OperationType; }
      // Assigns and notifies on every set with no equality check, so setting the same value again
      // still raises PropertyChanged. The object-valued properties above differ: they return early
      // when the reference is unchanged.
      set { m_OperationType = value; RaisePropertyChanged("OperationType"); }
    }

    private int m_Distribution;

    public int Distribution
    {
      get { return m_Distribution; }
      // Notifies unconditionally, as OperationType does. Setting Distribution from 1 to 1 raises
      // PropertyChanged again.
      set { m_Distribution = value; RaisePropertyChanged("Distribution"); }
    }
  }
}
