/*
 * Presents the draft-to-plane manager as a bindable view model: fourteen commands that each
 * forward to one call on the native model, six editable bool, string and double values, and a
 * solid-entity reference collection. Every property setter registers itself with the base for
 * disposal, announces real changes through PropertyChanged, and disposes the value it replaces.
 * Disposal therefore runs back through the same setters: a registered setter called with null
 * swaps the field to null, raises the event and disposes the old object. A property that is never
 * given a non-null value has no destroyer registered.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace JalnoNor.Interop
{
  public class SolidsDraftToPlaneManagerViewModel : SolidsDraftToFaceDialogViewModel
  {
    private bool m_IsDisposed;
    /// <summary>
    /// Backing fields for the commands; each holds the DelegateCommand built in the constructor
    /// until its setter is called with null.
    /// </summary>
    private ICommand m_PreviewCommand;
    private ICommand m_OKNewCommand;
    private ICommand m_OKRegenCommand;
    private ICommand m_RemoveSolidEntityCommand;
    private ICommand m_ReverseAllSolidEntitiesCommand;
    private ICommand m_AddSelectionCommand;
    private ICommand m_ReselectAllCommand;
    private ICommand m_PlaneByLineCommand;
    private ICommand m_PlaneByEntitiesCommand;
    private ICommand m_NamedPlaneCommand;
    private ICommand m_ListGotFocusCommand;
    private ICommand m_ListLostFocusCommand;
    private ICommand m_PlaneNameGotFocusCommand;
    private ICommand m_PlaneNameLostFocusCommand;
    /// <summary>
    /// Backing fields for the editable values; each is replaced and disposed only through its
    /// property setter.
    /// </summary>
    private EditableBoolViewModel m_Preview;
    private EditableBoolViewModel m_MakeAssociative;
    private EditableStringViewModel m_Name;
    private EditableStringViewModel m_PlaneName;
    private EditableDoubleViewModel m_Angle;
    private EditableBoolViewModel m_DoNotCreateModelHistory;
    /// <summary>
    /// Filled through the setter handed to InitializeSolidEntityReferences, not assigned directly
    /// in the constructor.
    /// </summary>
    private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;

    /// <summary>
    /// pNativeModel goes to the base constructor; the command lambdas read NativeModel only when a
    /// command executes, not here.
    /// </summary>
    public unsafe SolidsDraftToPlaneManagerViewModel(ISolidsDraftToPlaneManager* pNativeModel)
      : base(pNativeModel)
    {
      this.PreviewCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnPreviewCommand());
      // OKNewCommand calls the native OnOKCommand; OKRegenCommand has its own OnOKRegenCommand.
      this.OKNewCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
      this.OKRegenCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKRegenCommand());
      this.RemoveSolidEntityCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnRemoveSolidEntityCommand());
      this.ReverseAllSolidEntitiesCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnReverseAllSolidEntitiesCommand());
      this.AddSelectionCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnAddSelectionCommand());
      this.ReselectAllCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnReselectAllCommand());
      this.PlaneByLineCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnPlaneByLineCommand());
      this.PlaneByEntitiesCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnPlaneByEntitiesCommand());
      this.NamedPlaneCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnNamedPlaneCommand());
      this.ListGotFocusCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnListGotFocusCommand());
      this.ListLostFocusCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnListLostFocusCommand());
      this.PlaneNameGotFocusCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnPlaneNameGotFocusCommand());
      this.PlaneNameLostFocusCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnPlaneNameLostFocusCommand());
      // Each editable value starts as a fresh view model; assigning it registers the destroyer
      // that later disposes it.
      this.Preview = new EditableBoolViewModel();
      this.MakeAssociative = new EditableBoolViewModel();
      this.Name = new EditableStringViewModel();
      this.PlaneName = new EditableStringViewModel();
      this.Angle = new EditableDoubleViewModel();
      this.DoNotCreateModelHistory = new EditableBoolViewModel();
      // The host fills the selected solid entities.
      this.InitializeSolidEntityReferences(new Action<SolidEntityReferenceViewModelCollection>(collection => this.SolidEntityReferences = collection), null);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Marks this level disposed, then lets the base release; base.Dispose sits in finally so the
      // base step is reached however the try block ends.
      if (disposing)
      {
        try
        {
          // The flag is set only once; later calls leave it true and still reach
          // base.Dispose(true).
          if (!this.m_IsDisposed)
            this.m_IsDisposed = true;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        // With disposing false, nothing here is released; only the base is called.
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
    /// DisplayName labels the command "Preview" for property descriptors, while the editable
    /// Preview property below keeps its own name.
    /// </summary>
    [DisplayName("Preview")]
    public ICommand PreviewCommand
    {
      get => this.m_PreviewCommand;
      private set
      {
        // A non-null value registers a setter in the base; calling it with null later swaps the
        // command out and disposes it. Example: at disposal, PreviewCommand = null finds the
        // stored DelegateCommand, clears it, raises PropertyChanged and disposes it if it is
        // IDisposable.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.PreviewCommand = command));
        IDisposable disposable;
        // Reassigning the stored instance raises nothing and disposes nothing.
        if (this.m_PreviewCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          // Example: the first assignment from the constructor finds null stored, so it stores the
          // new command, raises PropertyChanged("PreviewCommand") and, with a null old value,
          // disposes nothing.
          ICommand previewCommand = this.m_PreviewCommand;
          this.m_PreviewCommand = value;
          // Listeners are told only after the field changes, and before the old command is
          // disposed.
          this.RaisePropertyChanged(nameof (PreviewCommand));
          disposable = previewCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }

    /// <summary>
    /// "OKNew" is the name property descriptors report, not the member name.
    /// </summary>
    [DisplayName("OKNew")]
    public ICommand OKNewCommand
    {
      get => this.m_OKNewCommand;
      private set
      {
        // A second non-null assignment registers a second destroyer; at disposal the first clears
        // the field, and the second sees null == null and returns.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.OKNewCommand = command));
        IDisposable disposable;
        if (this.m_OKNewCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          ICommand okNewCommand = this.m_OKNewCommand;
          this.m_OKNewCommand = value;
          // The event name is a literal here, so renaming the property means changing this string
          // as well.
          this.RaisePropertyChanged("OKNewCommand");
          disposable = okNewCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }

    [DisplayName("OKRegen")]
    public ICommand OKRegenCommand
    {
      get => this.m_OKRegenCommand;
      private set
      {
        // Same pattern as PreviewCommand; the old OKRegen command is disposed only if it
        // implements IDisposable, otherwise it is dropped.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.OKRegenCommand = command));
        IDisposable disposable;
        if (this.m_OKRegenCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          ICommand okRegenCommand = this.m_OKRegenCommand;
          this.m_OKRegenCommand = value;
          this.RaisePropertyChanged("OKRegenCommand");
          disposable = okRegenCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }

    [DisplayName("RemoveSolidEntity")]
    public ICommand RemoveSolidEntityCommand
    {
      get => this.m_RemoveSolidEntityCommand;
      private set
      {
        // The lambda captures this, so the registered destroyer holds this view model through its
        // closure.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.RemoveSolidEntityCommand = command));
        IDisposable disposable;
        if (this.m_RemoveSolidEntityCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          // entityCommand is the outgoing command; it is disposed only after the field and
          // listeners have moved on.
          ICommand entityCommand = this.m_RemoveSolidEntityCommand;
          this.m_RemoveSolidEntityCommand = value;
          this.RaisePropertyChanged("RemoveSolidEntityCommand");
          // as IDisposable lets a non-disposable command pass through; only disposable ones are
          // disposed.
          disposable = entityCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }

    [DisplayName("ReverseAllSolidEntities")]
    public ICommand ReverseAllSolidEntitiesCommand
    {
      get => this.m_ReverseAllSolidEntitiesCommand;
      private set
      {
        // Registration happens before the equality check, so even assigning the value already
        // stored adds a destroyer.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.ReverseAllSolidEntitiesCommand = command));
        IDisposable disposable;
        if (this.m_ReverseAllSolidEntitiesCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          ICommand entitiesCommand = this.m_ReverseAllSolidEntitiesCommand;
          this.m_ReverseAllSolidEntitiesCommand = value;
          this.RaisePropertyChanged("ReverseAllSolidEntitiesCommand");
          disposable = entitiesCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }

    [DisplayName("AddSelection")]
    public ICommand AddSelectionCommand
    {
      get => this.m_AddSelectionCommand;
      private set
      {
        // Because the destroyer is the setter itself, disposal reuses this same swap, notify and
        // dispose path.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.AddSelectionCommand = command));
        IDisposable disposable;
        if (this.m_AddSelectionCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          ICommand selectionCommand = this.m_AddSelectionCommand;
          this.m_AddSelectionCommand = value;
          this.RaisePropertyChanged("AddSelectionCommand");
          disposable = selectionCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }

    [DisplayName("ReselectAll")]
    public ICommand ReselectAllCommand
    {
      get => this.m_ReselectAllCommand;
      private set
      {
        // Null assignments never register, so the null calls made at disposal add no further
        // destroyers.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.ReselectAllCommand = command));
        IDisposable disposable;
        if (this.m_ReselectAllCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          ICommand reselectAllCommand = this.m_ReselectAllCommand;
          this.m_ReselectAllCommand = value;
          this.RaisePropertyChanged("ReselectAllCommand");
          disposable = reselectAllCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }

    [DisplayName("PlaneByLine")]
    public ICommand PlaneByLineCommand
    {
      get => this.m_PlaneByLineCommand;
      private set
      {
        // Same steps as PreviewCommand; the disposed command is always the one replaced, never the
        // incoming value.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.PlaneByLineCommand = command));
        IDisposable disposable;
        if (this.m_PlaneByLineCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          ICommand planeByLineCommand = this.m_PlaneByLineCommand;
          this.m_PlaneByLineCommand = value;
          this.RaisePropertyChanged("PlaneByLineCommand");
          disposable = planeByLineCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }

    [DisplayName("PlaneByEntities")]
    public ICommand PlaneByEntitiesCommand
    {
      get => this.m_PlaneByEntitiesCommand;
      private set
      {
        // The old value is read into a local first because the field is overwritten before
        // disposal.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.PlaneByEntitiesCommand = command));
        IDisposable disposable;
        if (this.m_PlaneByEntitiesCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          ICommand entitiesCommand = this.m_PlaneByEntitiesCommand;
          this.m_PlaneByEntitiesCommand = value;
          this.RaisePropertyChanged("PlaneByEntitiesCommand");
          disposable = entitiesCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }

    [DisplayName("NamedPlane")]
    public ICommand NamedPlaneCommand
    {
      get => this.m_NamedPlaneCommand;
      private set
      {
        // Same register, compare, notify and dispose sequence.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.NamedPlaneCommand = command));
        IDisposable disposable;
        if (this.m_NamedPlaneCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          ICommand namedPlaneCommand = this.m_NamedPlaneCommand;
          this.m_NamedPlaneCommand = value;
          this.RaisePropertyChanged("NamedPlaneCommand");
          disposable = namedPlaneCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }

    [DisplayName("ListGotFocus")]
    public ICommand ListGotFocusCommand
    {
      get => this.m_ListGotFocusCommand;
      private set
      {
        // Executing this command forwards one native call; the setter itself never calls native
        // code.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.ListGotFocusCommand = command));
        IDisposable disposable;
        if (this.m_ListGotFocusCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          ICommand focusCommand = this.m_ListGotFocusCommand;
          this.m_ListGotFocusCommand = value;
          this.RaisePropertyChanged("ListGotFocusCommand");
          disposable = focusCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }

    [DisplayName("ListLostFocus")]
    public ICommand ListLostFocusCommand
    {
      get => this.m_ListLostFocusCommand;
      private set
      {
        // Same pattern as PreviewCommand.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.ListLostFocusCommand = command));
        IDisposable disposable;
        if (this.m_ListLostFocusCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          ICommand focusCommand = this.m_ListLostFocusCommand;
          this.m_ListLostFocusCommand = value;
          this.RaisePropertyChanged("ListLostFocusCommand");
          disposable = focusCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }

    [DisplayName("PlaneNameGotFocus")]
    public ICommand PlaneNameGotFocusCommand
    {
      get => this.m_PlaneNameGotFocusCommand;
      private set
      {
        // Same pattern as the other focus commands.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.PlaneNameGotFocusCommand = command));
        IDisposable disposable;
        if (this.m_PlaneNameGotFocusCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          ICommand focusCommand = this.m_PlaneNameGotFocusCommand;
          this.m_PlaneNameGotFocusCommand = value;
          this.RaisePropertyChanged("PlaneNameGotFocusCommand");
          disposable = focusCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }

    [DisplayName("PlaneNameLostFocus")]
    public ICommand PlaneNameLostFocusCommand
    {
      get => this.m_PlaneNameLostFocusCommand;
      private set
      {
        // Same pattern as the other focus commands.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.PlaneNameLostFocusCommand = command));
        IDisposable disposable;
        if (this.m_PlaneNameLostFocusCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          ICommand focusCommand = this.m_PlaneNameLostFocusCommand;
          this.m_PlaneNameLostFocusCommand = value;
          this.RaisePropertyChanged("PlaneNameLostFocusCommand");
          disposable = focusCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }

    public EditableBoolViewModel Preview
    {
      get => this.m_Preview;
      private set
      {
        // Editable values register through RegisterBoolPropertyDestroyer, which appends to a base
        // list; when disposal calls this with null, the old EditableBoolViewModel is disposed.
        if (value != null)
          this.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(viewModel => this.Preview = viewModel));
        EditableBoolViewModel editableBoolViewModel;
        // Example: in the constructor m_Preview is null and value is new, so the value is stored,
        // PropertyChanged("Preview") fires, and the null old value ends the setter.
        if (this.m_Preview == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          EditableBoolViewModel preview = this.m_Preview;
          this.m_Preview = value;
          this.RaisePropertyChanged(nameof (Preview));
          // Unlike the commands, a non-null old value is cast directly to IDisposable rather than
          // tested with as.
          if (preview == null)
            return;
          ((IDisposable) preview).Dispose();
        }
      }
    }

    public EditableBoolViewModel MakeAssociative
    {
      get => this.m_MakeAssociative;
      private set
      {
        // Same bool pattern as Preview.
        if (value != null)
          this.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(viewModel => this.MakeAssociative = viewModel));
        EditableBoolViewModel editableBoolViewModel;
        if (this.m_MakeAssociative == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          EditableBoolViewModel makeAssociative = this.m_MakeAssociative;
          this.m_MakeAssociative = value;
          this.RaisePropertyChanged(nameof (MakeAssociative));
          if (makeAssociative == null)
            return;
          ((IDisposable) makeAssociative).Dispose();
        }
      }
    }

    public EditableStringViewModel Name
    {
      get => this.m_Name;
      private set
      {
        // String values use RegisterStringPropertyDestroyer; the destroyer is the setter, so
        // disposal clears and disposes the view model through this path.
        if (value != null)
          this.RegisterStringPropertyDestroyer(new Action<EditableStringViewModel>(viewModel => this.Name = viewModel));
        EditableStringViewModel editableStringViewModel;
        if (this.m_Name == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          EditableStringViewModel name = this.m_Name;
          this.m_Name = value;
          // nameof keeps the event name in step with the property when it is renamed.
          this.RaisePropertyChanged(nameof (Name));
          if (name == null)
            return;
          ((IDisposable) name).Dispose();
        }
      }
    }

    public EditableStringViewModel PlaneName
    {
      get => this.m_PlaneName;
      private set
      {
        // Same string pattern as Name.
        if (value != null)
          this.RegisterStringPropertyDestroyer(new Action<EditableStringViewModel>(viewModel => this.PlaneName = viewModel));
        EditableStringViewModel editableStringViewModel;
        if (this.m_PlaneName == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          EditableStringViewModel planeName = this.m_PlaneName;
          this.m_PlaneName = value;
          this.RaisePropertyChanged(nameof (PlaneName));
          if (planeName == null)
            return;
          ((IDisposable) planeName).Dispose();
        }
      }
    }

    public EditableDoubleViewModel Angle
    {
      get => this.m_Angle;
      private set
      {
        // The only double value; RegisterDoublePropertyDestroyer adds it to the same list as the
        // bool and string setters, and disposal invokes it with null.
        if (value != null)
          this.RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(viewModel => this.Angle = viewModel));
        EditableDoubleViewModel editableDoubleViewModel;
        if (this.m_Angle == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          // Example at disposal: Angle holds view model A and the destroyer sets Angle = null, so
          // m_Angle becomes null, PropertyChanged("Angle") fires and A is disposed.
          EditableDoubleViewModel angle = this.m_Angle;
          this.m_Angle = value;
          this.RaisePropertyChanged(nameof (Angle));
          if (angle == null)
            return;
          ((IDisposable) angle).Dispose();
        }
      }
    }

    public EditableBoolViewModel DoNotCreateModelHistory
    {
      get => this.m_DoNotCreateModelHistory;
      private set
      {
        // Same bool pattern as Preview.
        if (value != null)
          this.RegisterBoolPropertyDestroyer(new Action<EditableBoolViewModel>(viewModel => this.DoNotCreateModelHistory = viewModel));
        EditableBoolViewModel editableBoolViewModel;
        if (this.m_DoNotCreateModelHistory == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          EditableBoolViewModel doNotCreateModelHistory = this.m_DoNotCreateModelHistory;
          this.m_DoNotCreateModelHistory = value;
          this.RaisePropertyChanged(nameof (DoNotCreateModelHistory));
          if (doNotCreateModelHistory == null)
            return;
          ((IDisposable) doNotCreateModelHistory).Dispose();
        }
      }
    }

    public SolidEntityReferenceViewModelCollection SolidEntityReferences
    {
      get => this.m_SolidEntityReferences;
      private set
      {
        // Registered through RegisterCollectionPropertyDestroyer; the constructor hands this same
        // setter to InitializeSolidEntityReferences, so the collection arrives through it.
        if (value != null)
          this.RegisterCollectionPropertyDestroyer(new Action<SolidEntityReferenceViewModelCollection>(collection => this.SolidEntityReferences = collection));
        SolidEntityReferenceViewModelCollection entityReferences1;
        // Assigning the collection already stored raises no event and keeps it.
        if (this.m_SolidEntityReferences == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          SolidEntityReferenceViewModelCollection entityReferences2 = this.m_SolidEntityReferences;
          this.m_SolidEntityReferences = value;
          this.RaisePropertyChanged(nameof (SolidEntityReferences));
          // A replaced collection is disposed only after PropertyChanged has announced the new
          // one.
          if (entityReferences2 == null)
            return;
          ((IDisposable) entityReferences2).Dispose();
        }
      }
    }
  }
}
