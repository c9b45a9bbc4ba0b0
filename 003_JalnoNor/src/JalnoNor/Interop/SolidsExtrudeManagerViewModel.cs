/*
 * Exposes a native extrude-manager object to WPF bindings as a dialog view model. Parameterless
 * commands forward straight to methods on NativeModel. The three int-taking commands instead set
 * the local OperationType, DistanceMethod or ThinWallDirection properties. The constructor creates
 * editable bool, double and string wrappers plus two reference collections, and each is assigned
 * through a private setter that registers with the base class, raises PropertyChanged and disposes
 * the instance it replaces. The RaisePropertyChanged override fans certain names out into derived
 * notifications, and TrimToFacesExpanded is kept in a static field that all instances share.
 */
namespace JalnoNor.Interop
{
  public partial class SolidsExtrudeManagerViewModel : DialogViewModel3
  {
    /// <summary>
    /// Set on the first Dispose(true) call; later disposing calls find it already true and leave it
    /// as is.
    /// </summary>
    private bool m_IsDisposed;
    /// <summary>
    /// Backing fields for the bound commands; in this class they are written only inside their
    /// properties' private setters, so every replacement goes through the register, compare, notify
    /// and dispose sequence.
    /// </summary>
    private System.Windows.Input.ICommand m_PreviewCommand;
    private System.Windows.Input.ICommand m_OKNewCommand;
    private System.Windows.Input.ICommand m_OKRegenCommand;
    private System.Windows.Input.ICommand m_SetOperationTypeCommand;
    private System.Windows.Input.ICommand m_SelectSolidBodyCommand;
    private System.Windows.Input.ICommand m_DeleteChainCommand;
    private System.Windows.Input.ICommand m_ReverseChainCommand;
    private System.Windows.Input.ICommand m_AddChainsCommand;
    private System.Windows.Input.ICommand m_RechainAllCommand;
    private System.Windows.Input.ICommand m_ReverseAllCommand;
    private System.Windows.Input.ICommand m_SetDistanceMethodCommand;
    private System.Windows.Input.ICommand m_SelectDistanceCommand;
    private System.Windows.Input.ICommand m_DeleteSolidEntityCommand;
    private System.Windows.Input.ICommand m_AddSelectionCommand;
    private System.Windows.Input.ICommand m_ReselectAllCommand;
    private System.Windows.Input.ICommand m_ListGotFocusCommand;
    private System.Windows.Input.ICommand m_ListLostFocusCommand;
    private System.Windows.Input.ICommand m_TargetBodyNameGotFocusCommand;
    private System.Windows.Input.ICommand m_TargetBodyNameLostFocusCommand;
    private System.Windows.Input.ICommand m_TrimToFacesListGotFocusCommand;
    private System.Windows.Input.ICommand m_TrimToFacesListLostFocusCommand;
    private System.Windows.Input.ICommand m_SetThinWallDirectionCommand;
    private System.Windows.Input.ICommand m_SetNormalToChainCommand;
    private System.Windows.Input.ICommand m_SetCPlanePlusCommand;
    private System.Windows.Input.ICommand m_SelectVectorCommand;
    /// <summary>
    /// Backing fields for the editable value wrappers; they start null, so the first assignment
    /// from the constructor has no old item to dispose.
    /// </summary>
    private ManagedUI.Interop.EditableBoolViewModel m_Preview;
    private ManagedUI.Interop.EditableBoolViewModel m_AutoOpType;
    private ManagedUI.Interop.EditableStringViewModel m_Name;
    private ManagedUI.Interop.EditableStringViewModel m_TargetBodyName;
    private ManagedUI.Interop.EditableBoolViewModel m_CreateASingleOperation;
    private ManagedUI.Interop.EditableDoubleViewModel m_Distance;
    private ManagedUI.Interop.EditableBoolViewModel m_BothDirections;
    private ManagedUI.Interop.EditableBoolViewModel m_TrimToFaces;
    private ManagedUI.Interop.EditableBoolViewModel m_Draft;
    private ManagedUI.Interop.EditableDoubleViewModel m_DraftAngle;
    private ManagedUI.Interop.EditableBoolViewModel m_ReverseDraft;
    private ManagedUI.Interop.EditableBoolViewModel m_Split;
    private ManagedUI.Interop.EditableBoolViewModel m_DraftEnds;
    private ManagedUI.Interop.EditableBoolViewModel m_ThinWall;
    private ManagedUI.Interop.EditableDoubleViewModel m_ThinWallInwardDistance;
    private ManagedUI.Interop.EditableDoubleViewModel m_ThinWallOutwardDistance;
    private ManagedUI.Interop.EditableStringViewModel m_Vector;
    private ManagedUI.Interop.EditableBoolViewModel m_DoNotCreateModelHistory;
    /// <summary>
    /// Chain references shown in the dialog; created directly in the constructor and replaced only
    /// through the SolidChainReferences setter.
    /// </summary>
    private MCCoreBase.Interop.Chaining.ChainReferenceViewModelCollection m_SolidChainReferences;
    /// <summary>
    /// Solid entity references; filled through the callback handed to SetEntityCollection, not by a
    /// direct construction here.
    /// </summary>
    private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
    /// <summary>
    /// Static, so the expanded state is shared by every instance of this view model in the process
    /// and persists from one dialog instance to the next; it starts false.
    /// </summary>
    private static bool s_TrimToFacesExpanded;

    /// <summary>
    /// The native pointer is handed to the base, which provides NativeModel; the command lambdas
    /// read NativeModel only when executed, not while the constructor runs.
    /// </summary>
    public unsafe SolidsExtrudeManagerViewModel(ISolidsExtrudeManager* pNativeModel)
      : base(pNativeModel)
    {
      // Each parameterless command captures this and forwards to a matching method on NativeModel
      // at execution time, so nothing native is invoked during construction.
      PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
      // The OKNew command calls NativeModel.OnOKCommand, not a method named after OKNew; OKRegen
      // calls OnOKRegenCommand.
      OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
      OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
      // Int-parameter commands route to private handlers that set a property on this view model,
      // so their effect shows up as property notifications rather than as a native call.
      SetOperationTypeCommand = new ManagedUI.DelegateCommand<int>(value => OnSetOperationTypeCommand(value));
      SelectSolidBodyCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectSolidBodyCommand());
      DeleteChainCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnDeleteChainCommand());
      ReverseChainCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReverseChainCommand());
      AddChainsCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddChainsCommand());
      RechainAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRechainAllCommand());
      ReverseAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReverseAllCommand());
      SetDistanceMethodCommand = new ManagedUI.DelegateCommand<int>(value => OnSetDistanceMethodCommand(value));
      SelectDistanceCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectDistanceCommand());
      DeleteSolidEntityCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnDeleteSolidEntityCommand());
      AddSelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddSelectionCommand());
      ReselectAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectAllCommand());
      ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
      ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
      TargetBodyNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameGotFocusCommand());
      TargetBodyNameLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameLostFocusCommand());
      TrimToFacesListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTrimToFacesListGotFocusCommand());
      TrimToFacesListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTrimToFacesListLostFocusCommand());
      SetThinWallDirectionCommand = new ManagedUI.DelegateCommand<int>(value => OnSetThinWallDirectionCommand(value));
      SetNormalToChainCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSetNormalToChainCommand());
      SetCPlanePlusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSetCPlanePlusCommand());
      SelectVectorCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectVectorCommand());
      // Each wrapper assignment runs through its private setter, which registers a setter callback
      // and raises PropertyChanged; because the backing field is still null, nothing is disposed.
      Preview = new ManagedUI.Interop.EditableBoolViewModel();
      AutoOpType = new ManagedUI.Interop.EditableBoolViewModel();
      Name = new ManagedUI.Interop.EditableStringViewModel();
      TargetBodyName = new ManagedUI.Interop.EditableStringViewModel();
      CreateASingleOperation = new ManagedUI.Interop.EditableBoolViewModel();
      Distance = new ManagedUI.Interop.EditableDoubleViewModel();
      BothDirections = new ManagedUI.Interop.EditableBoolViewModel();
      TrimToFaces = new ManagedUI.Interop.EditableBoolViewModel();
      Draft = new ManagedUI.Interop.EditableBoolViewModel();
      DraftAngle = new ManagedUI.Interop.EditableDoubleViewModel();
      ReverseDraft = new ManagedUI.Interop.EditableBoolViewModel();
      Split = new ManagedUI.Interop.EditableBoolViewModel();
      DraftEnds = new ManagedUI.Interop.EditableBoolViewModel();
      ThinWall = new ManagedUI.Interop.EditableBoolViewModel();
      ThinWallInwardDistance = new ManagedUI.Interop.EditableDoubleViewModel();
      ThinWallOutwardDistance = new ManagedUI.Interop.EditableDoubleViewModel();
      Vector = new ManagedUI.Interop.EditableStringViewModel();
      DoNotCreateModelHistory = new ManagedUI.Interop.EditableBoolViewModel();
      // Constructed directly, unlike the entity collection below, and assigned through the setter
      // so that RegisterChainCollectionSetter runs.
      SolidChainReferences = new MCCoreBase.Interop.Chaining.ChainReferenceViewModelCollection();
      // The lambda passed to SetEntityCollection writes through the private SolidEntityReferences
      // setter, so any collection the base delivers gets the same register, notify and dispose
      // handling; the second argument is null.
      SetEntityCollection(x => SolidEntityReferences = x, null);
    }

    /// <summary>
    /// Standard dispose pattern: disposing is true for an explicit Dispose and false for the
    /// finalization path.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // The finally block makes base.Dispose(true) run even if the guarded block throws.
        try
        {
          // The flag is set once; a repeated Dispose(true) skips the assignment but still reaches
          // base.Dispose(true) through the finally block.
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
        // On the non-disposing path only the base is told, and no members of this class are
        // touched.
        base.Dispose(false);
      }
    }

    /// <summary>
    /// Every property notification in this class passes through here, including those raised by the
    /// property setters, so derived names stay in step with the properties they depend on.
    /// </summary>
    public override void RaisePropertyChanged(string propertyName)
    {
      // The base notification for the named property is raised first, and the derived ones follow.
      base.RaisePropertyChanged(propertyName);
      // The lists are rebuilt on every call, and List.Contains compares with case-sensitive
      // ordinal string equality; for example "OperationType" matches but "operationType" does not.
      var cutBossProps = new System.Collections.Generic.List<string> { "ModifyParams", "OperationType", "TargetBody" };
      if (cutBossProps.Contains(propertyName))
        RaisePropertyChanged("EnableCutBoss");
      var thinWallProps = new System.Collections.Generic.List<string> { "ThinWall", "ThinWallDirection" };
      // Example: setting ThinWallDirection raises "ThinWallDirection", then "EnableDirection1" and
      // "EnableDirection2", three notifications in total.
      if (thinWallProps.Contains(propertyName))
      {
        // Both enable flags are raised, Direction1 before Direction2, whichever of the two trigger
        // names came in.
        RaisePropertyChanged("EnableDirection1");
        RaisePropertyChanged("EnableDirection2");
      }
    }

    /// <summary>
    /// DisplayName supplies a label without the Command suffix to anything that reads component
    /// attributes.
    /// </summary>
    [System.ComponentModel.DisplayName("Preview")]
    public System.Windows.Input.ICommand PreviewCommand
    {
      get { return this.m_PreviewCommand; }
      // Private, so only the constructor and the callback registered below can assign this
      // property.
      private set
      {
        // Registration comes before the equality check, so every non-null assignment registers a
        // callback, even one that re-assigns the current instance; the callback writes back
        // through this same setter.
        if (value != null)
          this.RegisterCommandDestroyer(x => this.PreviewCommand = x);
        // ICommand is an interface, so != here is a reference comparison; re-assigning the same
        // instance skips the notify and dispose steps.
        if (this.m_PreviewCommand != value)
        {
          var olditem = this.m_PreviewCommand;
          this.m_PreviewCommand = value;
          // The notification fires before the old command is disposed, so bindings move to the new
          // instance before the old one is torn down.
          this.RaisePropertyChanged("PreviewCommand");
          // Commands that don't implement IDisposable are skipped here, whereas the
          // editable-wrapper setters cast directly.
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        // Keeps this instance reachable until the setter finishes, so the collector cannot treat
        // it as unreachable partway through the swap.
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Runs NativeModel.OnOKCommand; the setter repeats the PreviewCommand sequence of register,
    /// compare, notify, then dispose.
    /// </summary>
    [System.ComponentModel.DisplayName("OKNew")]
    public System.Windows.Input.ICommand OKNewCommand
    {
      get { return this.m_OKNewCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.OKNewCommand = x);
        if (this.m_OKNewCommand != value)
        {
          var olditem = this.m_OKNewCommand;
          this.m_OKNewCommand = value;
          this.RaisePropertyChanged("OKNewCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Runs NativeModel.OnOKRegenCommand when executed.
    /// </summary>
    [System.ComponentModel.DisplayName("OKRegen")]
    public System.Windows.Input.ICommand OKRegenCommand
    {
      get { return this.m_OKRegenCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.OKRegenCommand = x);
        if (this.m_OKRegenCommand != value)
        {
          var olditem = this.m_OKRegenCommand;
          this.m_OKRegenCommand = value;
          this.RaisePropertyChanged("OKRegenCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Takes an int parameter; executing it with 2 calls OnSetOperationTypeCommand(2), which sets
    /// OperationType to 2 and so raises "OperationType" and then "EnableCutBoss".
    /// </summary>
    [System.ComponentModel.DisplayName("SetOperationType")]
    public System.Windows.Input.ICommand SetOperationTypeCommand
    {
      get { return this.m_SetOperationTypeCommand; }
      private set
      {
        // The registered callback reassigns through this setter, so a replacement command is
        // handled exactly like the one the constructor set.
        if (value != null)
          this.RegisterCommandDestroyer(x => this.SetOperationTypeCommand = x);
        if (this.m_SetOperationTypeCommand != value)
        {
          var olditem = this.m_SetOperationTypeCommand;
          this.m_SetOperationTypeCommand = value;
          this.RaisePropertyChanged("SetOperationTypeCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnSelectSolidBodyCommand.
    /// </summary>
    [System.ComponentModel.DisplayName("SelectSolidBody")]
    public System.Windows.Input.ICommand SelectSolidBodyCommand
    {
      get { return this.m_SelectSolidBodyCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.SelectSolidBodyCommand = x);
        if (this.m_SelectSolidBodyCommand != value)
        {
          var olditem = this.m_SelectSolidBodyCommand;
          this.m_SelectSolidBodyCommand = value;
          this.RaisePropertyChanged("SelectSolidBodyCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnDeleteChainCommand; it carries no parameter, so nothing here tells
    /// the native side which chain is meant.
    /// </summary>
    [System.ComponentModel.DisplayName("DeleteChain")]
    public System.Windows.Input.ICommand DeleteChainCommand
    {
      get { return this.m_DeleteChainCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.DeleteChainCommand = x);
        if (this.m_DeleteChainCommand != value)
        {
          var olditem = this.m_DeleteChainCommand;
          this.m_DeleteChainCommand = value;
          this.RaisePropertyChanged("DeleteChainCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnReverseChainCommand.
    /// </summary>
    [System.ComponentModel.DisplayName("ReverseChain")]
    public System.Windows.Input.ICommand ReverseChainCommand
    {
      get { return this.m_ReverseChainCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.ReverseChainCommand = x);
        if (this.m_ReverseChainCommand != value)
        {
          var olditem = this.m_ReverseChainCommand;
          this.m_ReverseChainCommand = value;
          this.RaisePropertyChanged("ReverseChainCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnAddChainsCommand.
    /// </summary>
    [System.ComponentModel.DisplayName("AddChains")]
    public System.Windows.Input.ICommand AddChainsCommand
    {
      get { return this.m_AddChainsCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.AddChainsCommand = x);
        if (this.m_AddChainsCommand != value)
        {
          var olditem = this.m_AddChainsCommand;
          this.m_AddChainsCommand = value;
          this.RaisePropertyChanged("AddChainsCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnRechainAllCommand.
    /// </summary>
    [System.ComponentModel.DisplayName("RechainAll")]
    public System.Windows.Input.ICommand RechainAllCommand
    {
      get { return this.m_RechainAllCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.RechainAllCommand = x);
        if (this.m_RechainAllCommand != value)
        {
          var olditem = this.m_RechainAllCommand;
          this.m_RechainAllCommand = value;
          this.RaisePropertyChanged("RechainAllCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnReverseAllCommand.
    /// </summary>
    [System.ComponentModel.DisplayName("ReverseAll")]
    public System.Windows.Input.ICommand ReverseAllCommand
    {
      get { return this.m_ReverseAllCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.ReverseAllCommand = x);
        if (this.m_ReverseAllCommand != value)
        {
          var olditem = this.m_ReverseAllCommand;
          this.m_ReverseAllCommand = value;
          this.RaisePropertyChanged("ReverseAllCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Takes an int parameter and sets DistanceMethod; that name is in neither fan-out list, so
    /// only "DistanceMethod" itself is raised.
    /// </summary>
    [System.ComponentModel.DisplayName("SetDistanceMethod")]
    public System.Windows.Input.ICommand SetDistanceMethodCommand
    {
      get { return this.m_SetDistanceMethodCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.SetDistanceMethodCommand = x);
        if (this.m_SetDistanceMethodCommand != value)
        {
          var olditem = this.m_SetDistanceMethodCommand;
          this.m_SetDistanceMethodCommand = value;
          this.RaisePropertyChanged("SetDistanceMethodCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnSelectDistanceCommand.
    /// </summary>
    [System.ComponentModel.DisplayName("SelectDistance")]
    public System.Windows.Input.ICommand SelectDistanceCommand
    {
      get { return this.m_SelectDistanceCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.SelectDistanceCommand = x);
        if (this.m_SelectDistanceCommand != value)
        {
          var olditem = this.m_SelectDistanceCommand;
          this.m_SelectDistanceCommand = value;
          this.RaisePropertyChanged("SelectDistanceCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnDeleteSolidEntityCommand.
    /// </summary>
    [System.ComponentModel.DisplayName("DeleteSolidEntity")]
    public System.Windows.Input.ICommand DeleteSolidEntityCommand
    {
      get { return this.m_DeleteSolidEntityCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.DeleteSolidEntityCommand = x);
        if (this.m_DeleteSolidEntityCommand != value)
        {
          var olditem = this.m_DeleteSolidEntityCommand;
          this.m_DeleteSolidEntityCommand = value;
          this.RaisePropertyChanged("DeleteSolidEntityCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnAddSelectionCommand.
    /// </summary>
    [System.ComponentModel.DisplayName("AddSelection")]
    public System.Windows.Input.ICommand AddSelectionCommand
    {
      get { return this.m_AddSelectionCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.AddSelectionCommand = x);
        if (this.m_AddSelectionCommand != value)
        {
          var olditem = this.m_AddSelectionCommand;
          this.m_AddSelectionCommand = value;
          this.RaisePropertyChanged("AddSelectionCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnReselectAllCommand.
    /// </summary>
    [System.ComponentModel.DisplayName("ReselectAll")]
    public System.Windows.Input.ICommand ReselectAllCommand
    {
      get { return this.m_ReselectAllCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.ReselectAllCommand = x);
        if (this.m_ReselectAllCommand != value)
        {
          var olditem = this.m_ReselectAllCommand;
          this.m_ReselectAllCommand = value;
          this.RaisePropertyChanged("ReselectAllCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards focus entry on the list to NativeModel.OnListGotFocusCommand; it pairs with
    /// ListLostFocusCommand below.
    /// </summary>
    [System.ComponentModel.DisplayName("ListGotFocus")]
    public System.Windows.Input.ICommand ListGotFocusCommand
    {
      get { return this.m_ListGotFocusCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.ListGotFocusCommand = x);
        if (this.m_ListGotFocusCommand != value)
        {
          var olditem = this.m_ListGotFocusCommand;
          this.m_ListGotFocusCommand = value;
          this.RaisePropertyChanged("ListGotFocusCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards focus loss on the list to NativeModel.OnListLostFocusCommand.
    /// </summary>
    [System.ComponentModel.DisplayName("ListLostFocus")]
    public System.Windows.Input.ICommand ListLostFocusCommand
    {
      get { return this.m_ListLostFocusCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.ListLostFocusCommand = x);
        if (this.m_ListLostFocusCommand != value)
        {
          var olditem = this.m_ListLostFocusCommand;
          this.m_ListLostFocusCommand = value;
          this.RaisePropertyChanged("ListLostFocusCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnTargetBodyNameGotFocusCommand; it pairs with the lost-focus
    /// command that follows.
    /// </summary>
    [System.ComponentModel.DisplayName("TargetBodyNameGotFocus")]
    public System.Windows.Input.ICommand TargetBodyNameGotFocusCommand
    {
      get { return this.m_TargetBodyNameGotFocusCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.TargetBodyNameGotFocusCommand = x);
        if (this.m_TargetBodyNameGotFocusCommand != value)
        {
          var olditem = this.m_TargetBodyNameGotFocusCommand;
          this.m_TargetBodyNameGotFocusCommand = value;
          this.RaisePropertyChanged("TargetBodyNameGotFocusCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnTargetBodyNameLostFocusCommand.
    /// </summary>
    [System.ComponentModel.DisplayName("TargetBodyNameLostFocus")]
    public System.Windows.Input.ICommand TargetBodyNameLostFocusCommand
    {
      get { return this.m_TargetBodyNameLostFocusCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.TargetBodyNameLostFocusCommand = x);
        if (this.m_TargetBodyNameLostFocusCommand != value)
        {
          var olditem = this.m_TargetBodyNameLostFocusCommand;
          this.m_TargetBodyNameLostFocusCommand = value;
          this.RaisePropertyChanged("TargetBodyNameLostFocusCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnTrimToFacesListGotFocusCommand.
    /// </summary>
    [System.ComponentModel.DisplayName("TrimToFacesListGotFocus")]
    public System.Windows.Input.ICommand TrimToFacesListGotFocusCommand
    {
      get { return this.m_TrimToFacesListGotFocusCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.TrimToFacesListGotFocusCommand = x);
        if (this.m_TrimToFacesListGotFocusCommand != value)
        {
          var olditem = this.m_TrimToFacesListGotFocusCommand;
          this.m_TrimToFacesListGotFocusCommand = value;
          this.RaisePropertyChanged("TrimToFacesListGotFocusCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnTrimToFacesListLostFocusCommand.
    /// </summary>
    [System.ComponentModel.DisplayName("TrimToFacesListLostFocus")]
    public System.Windows.Input.ICommand TrimToFacesListLostFocusCommand
    {
      get { return this.m_TrimToFacesListLostFocusCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.TrimToFacesListLostFocusCommand = x);
        if (this.m_TrimToFacesListLostFocusCommand != value)
        {
          var olditem = this.m_TrimToFacesListLostFocusCommand;
          this.m_TrimToFacesListLostFocusCommand = value;
          this.RaisePropertyChanged("TrimToFacesListLostFocusCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Takes an int parameter and sets ThinWallDirection, which in turn raises "EnableDirection1"
    /// and "EnableDirection2" through the override.
    /// </summary>
    [System.ComponentModel.DisplayName("SetThinWallDirection")]
    public System.Windows.Input.ICommand SetThinWallDirectionCommand
    {
      get { return this.m_SetThinWallDirectionCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.SetThinWallDirectionCommand = x);
        if (this.m_SetThinWallDirectionCommand != value)
        {
          var olditem = this.m_SetThinWallDirectionCommand;
          this.m_SetThinWallDirectionCommand = value;
          this.RaisePropertyChanged("SetThinWallDirectionCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnSetNormalToChainCommand.
    /// </summary>
    [System.ComponentModel.DisplayName("SetNormalToChain")]
    public System.Windows.Input.ICommand SetNormalToChainCommand
    {
      get { return this.m_SetNormalToChainCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.SetNormalToChainCommand = x);
        if (this.m_SetNormalToChainCommand != value)
        {
          var olditem = this.m_SetNormalToChainCommand;
          this.m_SetNormalToChainCommand = value;
          this.RaisePropertyChanged("SetNormalToChainCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnSetCPlanePlusCommand.
    /// </summary>
    [System.ComponentModel.DisplayName("SetCPlanePlus")]
    public System.Windows.Input.ICommand SetCPlanePlusCommand
    {
      get { return this.m_SetCPlanePlusCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.SetCPlanePlusCommand = x);
        if (this.m_SetCPlanePlusCommand != value)
        {
          var olditem = this.m_SetCPlanePlusCommand;
          this.m_SetCPlanePlusCommand = value;
          this.RaisePropertyChanged("SetCPlanePlusCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Forwards to NativeModel.OnSelectVectorCommand; it is the last command the constructor
    /// assigns.
    /// </summary>
    [System.ComponentModel.DisplayName("SelectVector")]
    public System.Windows.Input.ICommand SelectVectorCommand
    {
      get { return this.m_SelectVectorCommand; }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(x => this.SelectVectorCommand = x);
        if (this.m_SelectVectorCommand != value)
        {
          var olditem = this.m_SelectVectorCommand;
          this.m_SelectVectorCommand = value;
          this.RaisePropertyChanged("SelectVectorCommand");
          var dobj = olditem as System.IDisposable;
          if (dobj != null)
            dobj.Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }


    /// <summary>
    /// The wrapper object itself is exposed, so bindings reach its value through it; this setter
    /// fires only when the whole wrapper is swapped.
    /// </summary>
    public ManagedUI.Interop.EditableBoolViewModel Preview
    {
      get { return this.m_Preview; }
      private set
      {
        // Bool wrappers register through RegisterBoolSetter; as with the commands, this happens
        // before the equality check.
        if (value != null)
          this.RegisterBoolSetter(x => this.Preview = x);
        if (this.m_Preview != value)
        {
          var olditem = this.m_Preview;
          this.m_Preview = value;
          this.RaisePropertyChanged("Preview");
          // The explicit cast throws InvalidCastException if the replaced wrapper does not
          // implement IDisposable, unlike the `as` check in the command setters.
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        // Holds this instance reachable through the end of the swap, as in the command setters.
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Bool wrapper; swapping it raises only "AutoOpType", which neither fan-out list contains.
    /// </summary>
    public ManagedUI.Interop.EditableBoolViewModel AutoOpType
    {
      get { return this.m_AutoOpType; }
      private set
      {
        if (value != null)
          this.RegisterBoolSetter(x => this.AutoOpType = x);
        if (this.m_AutoOpType != value)
        {
          var olditem = this.m_AutoOpType;
          this.m_AutoOpType = value;
          this.RaisePropertyChanged("AutoOpType");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// String wrappers register through RegisterStringSetter rather than the bool or double
    /// variant.
    /// </summary>
    public ManagedUI.Interop.EditableStringViewModel Name
    {
      get { return this.m_Name; }
      private set
      {
        if (value != null)
          this.RegisterStringSetter(x => this.Name = x);
        if (this.m_Name != value)
        {
          var olditem = this.m_Name;
          this.m_Name = value;
          this.RaisePropertyChanged("Name");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Replacing this wrapper raises "TargetBodyName", which is not "TargetBody", so it does not
    /// trigger the EnableCutBoss notification.
    /// </summary>
    public ManagedUI.Interop.EditableStringViewModel TargetBodyName
    {
      get { return this.m_TargetBodyName; }
      private set
      {
        if (value != null)
          this.RegisterStringSetter(x => this.TargetBodyName = x);
        if (this.m_TargetBodyName != value)
        {
          var olditem = this.m_TargetBodyName;
          this.m_TargetBodyName = value;
          this.RaisePropertyChanged("TargetBodyName");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Bool wrapper with the same swap sequence; its notification name triggers no derived
    /// notifications.
    /// </summary>
    public ManagedUI.Interop.EditableBoolViewModel CreateASingleOperation
    {
      get { return this.m_CreateASingleOperation; }
      private set
      {
        if (value != null)
          this.RegisterBoolSetter(x => this.CreateASingleOperation = x);
        if (this.m_CreateASingleOperation != value)
        {
          var olditem = this.m_CreateASingleOperation;
          this.m_CreateASingleOperation = value;
          this.RaisePropertyChanged("CreateASingleOperation");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Double wrappers register through RegisterDoubleSetter; the value range is not checked here.
    /// </summary>
    public ManagedUI.Interop.EditableDoubleViewModel Distance
    {
      get { return this.m_Distance; }
      private set
      {
        if (value != null)
          this.RegisterDoubleSetter(x => this.Distance = x);
        if (this.m_Distance != value)
        {
          var olditem = this.m_Distance;
          this.m_Distance = value;
          this.RaisePropertyChanged("Distance");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Bool wrapper; replaced and disposed only when a different instance is assigned.
    /// </summary>
    public ManagedUI.Interop.EditableBoolViewModel BothDirections
    {
      get { return this.m_BothDirections; }
      private set
      {
        if (value != null)
          this.RegisterBoolSetter(x => this.BothDirections = x);
        if (this.m_BothDirections != value)
        {
          var olditem = this.m_BothDirections;
          this.m_BothDirections = value;
          this.RaisePropertyChanged("BothDirections");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Bool wrapper; it is independent of the static TrimToFacesExpanded flag further down.
    /// </summary>
    public ManagedUI.Interop.EditableBoolViewModel TrimToFaces
    {
      get { return this.m_TrimToFaces; }
      private set
      {
        if (value != null)
          this.RegisterBoolSetter(x => this.TrimToFaces = x);
        if (this.m_TrimToFaces != value)
        {
          var olditem = this.m_TrimToFaces;
          this.m_TrimToFaces = value;
          this.RaisePropertyChanged("TrimToFaces");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Bool wrapper; swapping it notifies only "Draft".
    /// </summary>
    public ManagedUI.Interop.EditableBoolViewModel Draft
    {
      get { return this.m_Draft; }
      private set
      {
        if (value != null)
          this.RegisterBoolSetter(x => this.Draft = x);
        if (this.m_Draft != value)
        {
          var olditem = this.m_Draft;
          this.m_Draft = value;
          this.RaisePropertyChanged("Draft");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Double wrapper registered through RegisterDoubleSetter; no angle limits are applied here.
    /// </summary>
    public ManagedUI.Interop.EditableDoubleViewModel DraftAngle
    {
      get { return this.m_DraftAngle; }
      private set
      {
        if (value != null)
          this.RegisterDoubleSetter(x => this.DraftAngle = x);
        if (this.m_DraftAngle != value)
        {
          var olditem = this.m_DraftAngle;
          this.m_DraftAngle = value;
          this.RaisePropertyChanged("DraftAngle");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Bool wrapper using the same register, compare, notify and dispose sequence.
    /// </summary>
    public ManagedUI.Interop.EditableBoolViewModel ReverseDraft
    {
      get { return this.m_ReverseDraft; }
      private set
      {
        if (value != null)
          this.RegisterBoolSetter(x => this.ReverseDraft = x);
        if (this.m_ReverseDraft != value)
        {
          var olditem = this.m_ReverseDraft;
          this.m_ReverseDraft = value;
          this.RaisePropertyChanged("ReverseDraft");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Bool wrapper; the old instance is disposed after "Split" is raised.
    /// </summary>
    public ManagedUI.Interop.EditableBoolViewModel Split
    {
      get { return this.m_Split; }
      private set
      {
        if (value != null)
          this.RegisterBoolSetter(x => this.Split = x);
        if (this.m_Split != value)
        {
          var olditem = this.m_Split;
          this.m_Split = value;
          this.RaisePropertyChanged("Split");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Bool wrapper; it triggers no derived notifications.
    /// </summary>
    public ManagedUI.Interop.EditableBoolViewModel DraftEnds
    {
      get { return this.m_DraftEnds; }
      private set
      {
        if (value != null)
          this.RegisterBoolSetter(x => this.DraftEnds = x);
        if (this.m_DraftEnds != value)
        {
          var olditem = this.m_DraftEnds;
          this.m_DraftEnds = value;
          this.RaisePropertyChanged("DraftEnds");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Swapping this wrapper raises "ThinWall", which the override extends with "EnableDirection1"
    /// and "EnableDirection2"; this happens on an instance swap, not through anything in this
    /// setter that watches the wrapper's value.
    /// </summary>
    public ManagedUI.Interop.EditableBoolViewModel ThinWall
    {
      get { return this.m_ThinWall; }
      private set
      {
        if (value != null)
          this.RegisterBoolSetter(x => this.ThinWall = x);
        if (this.m_ThinWall != value)
        {
          var olditem = this.m_ThinWall;
          this.m_ThinWall = value;
          this.RaisePropertyChanged("ThinWall");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Double wrapper registered through RegisterDoubleSetter.
    /// </summary>
    public ManagedUI.Interop.EditableDoubleViewModel ThinWallInwardDistance
    {
      get { return this.m_ThinWallInwardDistance; }
      private set
      {
        if (value != null)
          this.RegisterDoubleSetter(x => this.ThinWallInwardDistance = x);
        if (this.m_ThinWallInwardDistance != value)
        {
          var olditem = this.m_ThinWallInwardDistance;
          this.m_ThinWallInwardDistance = value;
          this.RaisePropertyChanged("ThinWallInwardDistance");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Double wrapper; it pairs with the inward distance and follows the same swap sequence.
    /// </summary>
    public ManagedUI.Interop.EditableDoubleViewModel ThinWallOutwardDistance
    {
      get { return this.m_ThinWallOutwardDistance; }
      private set
      {
        if (value != null)
          this.RegisterDoubleSetter(x => this.ThinWallOutwardDistance = x);
        if (this.m_ThinWallOutwardDistance != value)
        {
          var olditem = this.m_ThinWallOutwardDistance;
          this.m_ThinWallOutwardDistance = value;
          this.RaisePropertyChanged("ThinWallOutwardDistance");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Held as a string wrapper, so it registers through RegisterStringSetter; no parsing happens
    /// here.
    /// </summary>
    public ManagedUI.Interop.EditableStringViewModel Vector
    {
      get { return this.m_Vector; }
      private set
      {
        if (value != null)
          this.RegisterStringSetter(x => this.Vector = x);
        if (this.m_Vector != value)
        {
          var olditem = this.m_Vector;
          this.m_Vector = value;
          this.RaisePropertyChanged("Vector");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Bool wrapper; it is the last editable value created in the constructor.
    /// </summary>
    public ManagedUI.Interop.EditableBoolViewModel DoNotCreateModelHistory
    {
      get { return this.m_DoNotCreateModelHistory; }
      private set
      {
        if (value != null)
          this.RegisterBoolSetter(x => this.DoNotCreateModelHistory = x);
        if (this.m_DoNotCreateModelHistory != value)
        {
          var olditem = this.m_DoNotCreateModelHistory;
          this.m_DoNotCreateModelHistory = value;
          this.RaisePropertyChanged("DoNotCreateModelHistory");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Registers through RegisterChainCollectionSetter; when replaced, the old collection is cast
    /// to IDisposable and disposed after the notification.
    /// </summary>
    public MCCoreBase.Interop.Chaining.ChainReferenceViewModelCollection SolidChainReferences
    {
      get { return this.m_SolidChainReferences; }
      private set
      {
        if (value != null)
          this.RegisterChainCollectionSetter(x => this.SolidChainReferences = x);
        if (this.m_SolidChainReferences != value)
        {
          var olditem = this.m_SolidChainReferences;
          this.m_SolidChainReferences = value;
          this.RaisePropertyChanged("SolidChainReferences");
          if (olditem != null) ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Registers through RegisterEntityCollectionSetter; this setter is also what the
    /// SetEntityCollection callback in the constructor invokes.
    /// </summary>
    public SolidEntityReferenceViewModelCollection SolidEntityReferences
    {
      get { return this.m_SolidEntityReferences; }
      private set
      {
        if (value != null)
          this.RegisterEntityCollectionSetter(x => this.SolidEntityReferences = x);
        if (this.m_SolidEntityReferences != value)
        {
          var olditem = this.m_SolidEntityReferences;
          this.m_SolidEntityReferences = value;
          this.RaisePropertyChanged("SolidEntityReferences");
          // As with the wrappers, a replaced collection that doesn't implement IDisposable would
          // make this cast throw.
          if (olditem != null)
            ((System.IDisposable)olditem).Dispose();
        }
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Unlike the other properties, this one has a public setter and reads and writes static state,
    /// so every instance sees the same value.
    /// </summary>
    public bool TrimToFacesExpanded
    {
      get { return s_TrimToFacesExpanded; }
      set
      {
        // The equality check suppresses redundant notifications; for example, setting true twice
        // raises "TrimToFacesExpanded" only once.
        if (value != s_TrimToFacesExpanded)
        {
          s_TrimToFacesExpanded = value;
          // Only the instance whose setter ran raises the notification; other live instances are
          // not told that the shared value changed.
          RaisePropertyChanged("TrimToFacesExpanded");
        }
      }
    }

    /// <summary>
    /// Handler for SetOperationTypeCommand; it stores the command parameter as is, with no range
    /// check.
    /// </summary>
    private void OnSetOperationTypeCommand(int value)
    {
      this.OperationType = value;
    }

    /// <summary>
    /// Handler for SetDistanceMethodCommand; it assigns through the property so a notification is
    /// raised.
    /// </summary>
    private void OnSetDistanceMethodCommand(int value)
    {
      this.DistanceMethod = value;
    }

    /// <summary>
    /// Handler for SetThinWallDirectionCommand; assigning through the property triggers the
    /// direction-enable notifications.
    /// </summary>
    private void OnSetThinWallDirectionCommand(int value)
    {
      this.ThinWallDirection = value;
    }

    /// <summary>
    /// Defaults to 0 until a command or caller sets it.
    /// </summary>
    private int m_OperationType;

    public int OperationType
    {
      get { return m_OperationType; }
      // There is no equality check, so re-setting the same value still raises "OperationType" and
      // then "EnableCutBoss".
      set { m_OperationType = value; RaisePropertyChanged("OperationType"); }
    }

    private int m_DistanceMethod;

    public int DistanceMethod
    {
      get { return m_DistanceMethod; }
      // Raises on every assignment, and only "DistanceMethod", because the name is in neither
      // fan-out list.
      set { m_DistanceMethod = value; RaisePropertyChanged("DistanceMethod"); }
    }

    private int m_ThinWallDirection;

    public int ThinWallDirection
    {
      get { return m_ThinWallDirection; }
      // Every assignment raises three notifications, even an unchanged one: "ThinWallDirection",
      // "EnableDirection1" and "EnableDirection2".
      set { m_ThinWallDirection = value; RaisePropertyChanged("ThinWallDirection"); }
    }
  }
}
