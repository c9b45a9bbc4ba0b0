/*
 * Extends the dialog view model with the commands, editable settings, entity-reference collection
 * and integer operation type that a solids Boolean dialog binds to, plus two small handles over
 * native holders. The constructor assigns every member through its private setter. Each non-null
 * assignment registers that setter with the base class, so disposal can later push null through
 * it, which raises PropertyChanged and disposes the replaced object. Every command except
 * SetOperationType forwards straight to a method on the native manager; SetOperationType stores
 * its argument in OperationType. Each handle class gets a holder from Module1.NewHolder in its
 * constructor and gives it to Module1.FreeHolder on either dispose path.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using System;
   
   namespace JalnoNor.Interop
  {
    public partial class SolidsBooleanManagerViewModel : DialogViewModel
    {
      private ICommand m_PreviewCommand;

      private ICommand m_OKNewCommand;

      private ICommand m_OKRegenCommand;

      private ICommand m_SetOperationTypeCommand;

      private ICommand m_SelectTargetBodyCommand;

      private ICommand m_RemoveToolBodyCommand;

      private ICommand m_AddSelectionCommand;

      private ICommand m_ReselectAllCommand;

      private ICommand m_TargetBodyNameGotFocusCommand;

      private ICommand m_TargetBodyNameLostFocusCommand;

      private ICommand m_ListGotFocusCommand;

      private ICommand m_ListLostFocusCommand;

      /// <summary>
      /// Set only by this class's Dispose(true); the base keeps a separate flag of its own with the
      /// same name.
      /// </summary>
      private bool m_IsDisposed;
      private ManagedUI.Interop.EditableBoolViewModel m_Preview;
      private ManagedUI.Interop.EditableStringViewModel m_TargetBodyName;
      private ManagedUI.Interop.EditableStringViewModel m_Name;
      private ManagedUI.Interop.EditableBoolViewModel m_NonAssociative;
      private ManagedUI.Interop.EditableBoolViewModel m_KeepOriginalTarget;
      private ManagedUI.Interop.EditableBoolViewModel m_KeepOriginalTool;
      private ManagedUI.Interop.EditableBoolViewModel m_MaintainOriginalAttributes;
      private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
      private ManagedUI.Interop.EditableBoolViewModel m_DoNotCreateModelHistory;

      /// <summary>
      /// Commands are assigned before the settings objects. In the base, command setters join one
      /// multicast delegate, while the other setters are appended to a list in this assignment
      /// order.
      /// </summary>
      public unsafe SolidsBooleanManagerViewModel(global::ISolidsBooleanManager* pNativeModel) : base(pNativeModel)
      {
        PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
        // OKNew runs the same native OnOKCommand as the inherited OKCommand, so both commands make
        // the same native call.
        OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
        OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
        // DelegateCommand<int> passes the command parameter on; executing it with 2, for example,
        // sets OperationType to 2 and raises PropertyChanged for "OperationType".
        SetOperationTypeCommand = new ManagedUI.DelegateCommand<int>(value => OnSetOperationTypeCommand(value));
        // From here to the focus commands, each lambda calls the native handler whose name matches
        // the command and passes no argument.
        SelectTargetBodyCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectTargetBodyCommand());
        RemoveToolBodyCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveToolBodyCommand());
        AddSelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddSelectionCommand());
        ReselectAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectAllCommand());
        TargetBodyNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameGotFocusCommand());
        TargetBodyNameLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameLostFocusCommand());
        ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
        ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
        // Each settings property gets its own new instance, and its setter registers it for
        // disposal through the base.
        Preview = new ManagedUI.Interop.EditableBoolViewModel();
        TargetBodyName = new ManagedUI.Interop.EditableStringViewModel();
        Name = new ManagedUI.Interop.EditableStringViewModel();
        NonAssociative = new ManagedUI.Interop.EditableBoolViewModel();
        KeepOriginalTarget = new ManagedUI.Interop.EditableBoolViewModel();
        KeepOriginalTool = new ManagedUI.Interop.EditableBoolViewModel();
        MaintainOriginalAttributes = new ManagedUI.Interop.EditableBoolViewModel();
        // The host hands over no collection of its own: it starts empty, over a null native pointer.
        InitializeEntityReferences(collection => SolidEntityReferences = collection, null);
        // Created after the entity references, so its destroyer is the last entry in the base list
        // and runs last on teardown.
        DoNotCreateModelHistory = new ManagedUI.Interop.EditableBoolViewModel();
      }

      /// <summary>
      /// Template for every command property below: register when non-null, compare references,
      /// store, notify, then dispose the replaced command if it is disposable.
      /// </summary>
      [DisplayName("Preview")]
      public ICommand PreviewCommand
      {
        get { return m_PreviewCommand; }
        private set
        {
          // Skipping null keeps the base's teardown assignment of null from adding a fresh
          // registration.
          if (value != null)
            RegisterCommandDestroyer(command => PreviewCommand = command);
          ICommand oldValue = m_PreviewCommand;
          // Same reference means no notification and no disposal.
          if (oldValue != value)
          {
            m_PreviewCommand = value;
            RaisePropertyChanged("PreviewCommand");
            // Disposal comes after RaisePropertyChanged, so listeners already hold the new value
            // when the old command is released.
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
              disposable.Dispose();
          }
          // Keeps this instance reachable until the setter has finished its work.
          GC.KeepAlive(this);
        }
      }

      /// <summary>
      /// Holds the command that calls native OnOKCommand; its setter follows the PreviewCommand
      /// pattern.
      /// </summary>
      [DisplayName("OKNew")]
      public ICommand OKNewCommand
      {
        get { return m_OKNewCommand; }
        private set
        {
          if (value != null)
            RegisterCommandDestroyer(command => OKNewCommand = command);
          ICommand oldValue = m_OKNewCommand;
          if (oldValue != value)
          {
            m_OKNewCommand = value;
            RaisePropertyChanged("OKNewCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
              disposable.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      /// <summary>
      /// Holds the command that calls native OnOKRegenCommand.
      /// </summary>
      [DisplayName("OKRegen")]
      public ICommand OKRegenCommand
      {
        get { return m_OKRegenCommand; }
        private set
        {
          if (value != null)
            RegisterCommandDestroyer(command => OKRegenCommand = command);
          ICommand oldValue = m_OKRegenCommand;
          if (oldValue != value)
          {
            m_OKRegenCommand = value;
            RaisePropertyChanged("OKRegenCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
              disposable.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      /// <summary>
      /// The only command here built as DelegateCommand&lt;int&gt;; it sets OperationType rather
      /// than calling native code.
      /// </summary>
      [DisplayName("SetOperationType")]
      public ICommand SetOperationTypeCommand
      {
        get { return m_SetOperationTypeCommand; }
        private set
        {
          if (value != null)
            RegisterCommandDestroyer(command => SetOperationTypeCommand = command);
          ICommand oldValue = m_SetOperationTypeCommand;
          if (oldValue != value)
          {
            m_SetOperationTypeCommand = value;
            RaisePropertyChanged("SetOperationTypeCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
              disposable.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      /// <summary>
      /// Holds the command that calls native OnSelectTargetBodyCommand.
      /// </summary>
      [DisplayName("SelectTargetBody")]
      public ICommand SelectTargetBodyCommand
      {
        get { return m_SelectTargetBodyCommand; }
        private set
        {
          if (value != null)
            RegisterCommandDestroyer(command => SelectTargetBodyCommand = command);
          ICommand oldValue = m_SelectTargetBodyCommand;
          if (oldValue != value)
          {
            m_SelectTargetBodyCommand = value;
            RaisePropertyChanged("SelectTargetBodyCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
              disposable.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      /// <summary>
      /// Holds the command that calls native OnRemoveToolBodyCommand.
      /// </summary>
      [DisplayName("RemoveToolBody")]
      public ICommand RemoveToolBodyCommand
      {
        get { return m_RemoveToolBodyCommand; }
        private set
        {
          if (value != null)
            RegisterCommandDestroyer(command => RemoveToolBodyCommand = command);
          ICommand oldValue = m_RemoveToolBodyCommand;
          if (oldValue != value)
          {
            m_RemoveToolBodyCommand = value;
            RaisePropertyChanged("RemoveToolBodyCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
              disposable.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      /// <summary>
      /// Holds the command that calls native OnAddSelectionCommand.
      /// </summary>
      [DisplayName("AddSelection")]
      public ICommand AddSelectionCommand
      {
        get { return m_AddSelectionCommand; }
        private set
        {
          if (value != null)
            RegisterCommandDestroyer(command => AddSelectionCommand = command);
          ICommand oldValue = m_AddSelectionCommand;
          if (oldValue != value)
          {
            m_AddSelectionCommand = value;
            RaisePropertyChanged("AddSelectionCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
              disposable.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      /// <summary>
      /// Holds the command that calls native OnReselectAllCommand.
      /// </summary>
      [DisplayName("ReselectAll")]
      public ICommand ReselectAllCommand
      {
        get { return m_ReselectAllCommand; }
        private set
        {
          if (value != null)
            RegisterCommandDestroyer(command => ReselectAllCommand = command);
          ICommand oldValue = m_ReselectAllCommand;
          if (oldValue != value)
          {
            m_ReselectAllCommand = value;
            RaisePropertyChanged("ReselectAllCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
              disposable.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      /// <summary>
      /// This focus command and the three after it call the matching native got-focus or lost-focus
      /// handler, for the target-body name or for the list.
      /// </summary>
      [DisplayName("TargetBodyNameGotFocus")]
      public ICommand TargetBodyNameGotFocusCommand
      {
        get { return m_TargetBodyNameGotFocusCommand; }
        private set
        {
          if (value != null)
            RegisterCommandDestroyer(command => TargetBodyNameGotFocusCommand = command);
          ICommand oldValue = m_TargetBodyNameGotFocusCommand;
          if (oldValue != value)
          {
            m_TargetBodyNameGotFocusCommand = value;
            RaisePropertyChanged("TargetBodyNameGotFocusCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
              disposable.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      [DisplayName("TargetBodyNameLostFocus")]
      public ICommand TargetBodyNameLostFocusCommand
      {
        get { return m_TargetBodyNameLostFocusCommand; }
        private set
        {
          if (value != null)
            RegisterCommandDestroyer(command => TargetBodyNameLostFocusCommand = command);
          ICommand oldValue = m_TargetBodyNameLostFocusCommand;
          if (oldValue != value)
          {
            m_TargetBodyNameLostFocusCommand = value;
            RaisePropertyChanged("TargetBodyNameLostFocusCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
              disposable.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      [DisplayName("ListGotFocus")]
      public ICommand ListGotFocusCommand
      {
        get { return m_ListGotFocusCommand; }
        private set
        {
          if (value != null)
            RegisterCommandDestroyer(command => ListGotFocusCommand = command);
          ICommand oldValue = m_ListGotFocusCommand;
          if (oldValue != value)
          {
            m_ListGotFocusCommand = value;
            RaisePropertyChanged("ListGotFocusCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
              disposable.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      [DisplayName("ListLostFocus")]
      public ICommand ListLostFocusCommand
      {
        get { return m_ListLostFocusCommand; }
        private set
        {
          if (value != null)
            RegisterCommandDestroyer(command => ListLostFocusCommand = command);
          ICommand oldValue = m_ListLostFocusCommand;
          if (oldValue != value)
          {
            m_ListLostFocusCommand = value;
            RaisePropertyChanged("ListLostFocusCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
              disposable.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      /// <summary>
      /// Template for the settings properties: these register through the bool, string or
      /// entity-references helper, and they dispose the old value directly whenever it is non-null.
      /// </summary>
      public ManagedUI.Interop.EditableBoolViewModel Preview
      {
        get { return m_Preview; }
        private set
        {
          // As with the commands, null is never registered, so teardown leaves the base list
          // unchanged.
          if (value != null)
            RegisterBoolPropertyDestroyer(viewModel => Preview = viewModel);
          ManagedUI.Interop.EditableBoolViewModel oldValue = m_Preview;
          if (oldValue != value)
          {
            m_Preview = value;
            RaisePropertyChanged("Preview");
            // The null check matters on the first assignment, when the field is still empty.
            if (oldValue != null)
              oldValue.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      /// <summary>
      /// String-valued setting, registered through RegisterStringPropertyDestroyer; Name below uses
      /// the same helper.
      /// </summary>
      public ManagedUI.Interop.EditableStringViewModel TargetBodyName
      {
        get { return m_TargetBodyName; }
        private set
        {
          if (value != null)
            RegisterStringPropertyDestroyer(viewModel => TargetBodyName = viewModel);
          ManagedUI.Interop.EditableStringViewModel oldValue = m_TargetBodyName;
          if (oldValue != value)
          {
            m_TargetBodyName = value;
            RaisePropertyChanged("TargetBodyName");
            if (oldValue != null)
              oldValue.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      public ManagedUI.Interop.EditableStringViewModel Name
      {
        get { return m_Name; }
        private set
        {
          if (value != null)
            RegisterStringPropertyDestroyer(viewModel => Name = viewModel);
          ManagedUI.Interop.EditableStringViewModel oldValue = m_Name;
          if (oldValue != value)
          {
            m_Name = value;
            RaisePropertyChanged("Name");
            if (oldValue != null)
              oldValue.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      /// <summary>
      /// NonAssociative, KeepOriginalTarget, KeepOriginalTool and MaintainOriginalAttributes are
      /// bool settings, each built once in the constructor and released on teardown.
      /// </summary>
      public ManagedUI.Interop.EditableBoolViewModel NonAssociative
      {
        get { return m_NonAssociative; }
        private set
        {
          if (value != null)
            RegisterBoolPropertyDestroyer(viewModel => NonAssociative = viewModel);
          ManagedUI.Interop.EditableBoolViewModel oldValue = m_NonAssociative;
          if (oldValue != value)
          {
            m_NonAssociative = value;
            RaisePropertyChanged("NonAssociative");
            if (oldValue != null)
              oldValue.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      public ManagedUI.Interop.EditableBoolViewModel KeepOriginalTarget
      {
        get { return m_KeepOriginalTarget; }
        private set
        {
          if (value != null)
            RegisterBoolPropertyDestroyer(viewModel => KeepOriginalTarget = viewModel);
          ManagedUI.Interop.EditableBoolViewModel oldValue = m_KeepOriginalTarget;
          if (oldValue != value)
          {
            m_KeepOriginalTarget = value;
            RaisePropertyChanged("KeepOriginalTarget");
            if (oldValue != null)
              oldValue.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      public ManagedUI.Interop.EditableBoolViewModel KeepOriginalTool
      {
        get { return m_KeepOriginalTool; }
        private set
        {
          if (value != null)
            RegisterBoolPropertyDestroyer(viewModel => KeepOriginalTool = viewModel);
          ManagedUI.Interop.EditableBoolViewModel oldValue = m_KeepOriginalTool;
          if (oldValue != value)
          {
            m_KeepOriginalTool = value;
            RaisePropertyChanged("KeepOriginalTool");
            if (oldValue != null)
              oldValue.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      public ManagedUI.Interop.EditableBoolViewModel MaintainOriginalAttributes
      {
        get { return m_MaintainOriginalAttributes; }
        private set
        {
          if (value != null)
            RegisterBoolPropertyDestroyer(viewModel => MaintainOriginalAttributes = viewModel);
          ManagedUI.Interop.EditableBoolViewModel oldValue = m_MaintainOriginalAttributes;
          if (oldValue != value)
          {
            m_MaintainOriginalAttributes = value;
            RaisePropertyChanged("MaintainOriginalAttributes");
            if (oldValue != null)
              oldValue.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      /// <summary>
      /// Assigned once by the constructor through InitializeEntityReferences; teardown sets it to
      /// null and disposes the collection.
      /// </summary>
      public SolidEntityReferenceViewModelCollection SolidEntityReferences
      {
        get { return m_SolidEntityReferences; }
        private set
        {
          if (value != null)
            RegisterEntityReferencesDestroyer(collection => SolidEntityReferences = collection);
          SolidEntityReferenceViewModelCollection oldValue = m_SolidEntityReferences;
          if (oldValue != value)
          {
            m_SolidEntityReferences = value;
            RaisePropertyChanged("SolidEntityReferences");
            if (oldValue != null)
              oldValue.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      /// <summary>
      /// Bool setting built last in the constructor.
      /// </summary>
      public ManagedUI.Interop.EditableBoolViewModel DoNotCreateModelHistory
      {
        get { return m_DoNotCreateModelHistory; }
        private set
        {
          if (value != null)
            RegisterBoolPropertyDestroyer(viewModel => DoNotCreateModelHistory = viewModel);
          ManagedUI.Interop.EditableBoolViewModel oldValue = m_DoNotCreateModelHistory;
          if (oldValue != value)
          {
            m_DoNotCreateModelHistory = value;
            RaisePropertyChanged("DoNotCreateModelHistory");
            if (oldValue != null)
              oldValue.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      /// <summary>
      /// Only reached through SetOperationTypeCommand; the value is stored as given, with no range
      /// check.
      /// </summary>
      private void OnSetOperationTypeCommand(int value)
      {
        OperationType = value;
      }

      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
      protected override void Dispose(bool disposing)
      {
        // The flag is set at most once, but base.Dispose(true) runs on every call because it sits
        // in the finally block.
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
            // The finally block ensures the base teardown of commands, settings and native
            // references runs even if the try block throws.
            base.Dispose(true);
          }
        }
        else
        {
          // Finalizer path: the base Dispose(false) performs no work.
          base.Dispose(false);
        }
      }

      /// <summary>
      /// Starts at 0 until the command or the public setter assigns a value.
      /// </summary>
      private int m_OperationType;

      public int OperationType
      {
        get { return m_OperationType; }
        // Unlike the object-valued properties, this setter raises PropertyChanged on every
        // assignment, even when the value is unchanged.
        set { m_OperationType = value; RaisePropertyChanged("OperationType"); }
      }
    };
  }; //JalnoNor.Interop

public sealed partial class ChamferManagerHandle : System.IDisposable
{
  /// <summary>
  /// Allocates the holder and stores the pointer it wraps in its first slot.
  /// </summary>
  public unsafe ChamferManagerHandle(void* p)
  {
     // The holder returned by NewHolder is treated as a ra layout; GetChamferManager reads a
     // pointer from its start.
     this.pPtr = (App.NativeLayouts.ra*)Module1.NewHolder(p);
  }

  /// <summary>
  /// Passed by reference to FreeHolder on both dispose paths, so the field itself can be updated
  /// there.
  /// </summary>
  private unsafe App.NativeLayouts.ra* pPtr;

  public unsafe ISolidsChamferDistanceAndAngleManager* GetChamferManager()
  {
    // Reads the first pointer-sized slot of the holder as the manager pointer, without changing
    // the holder.
    ISolidsChamferDistanceAndAngleManager* manager = *(ISolidsChamferDistanceAndAngleManager**)pPtr;
    System.GC.KeepAlive(this);
    return manager;
  }

  /// <summary>
  /// Performs the same read as GetChamferManager and returns the same pointer.
  /// </summary>
  public unsafe ISolidsChamferDistanceAndAngleManager* op_MemberSelection()
  {
    ISolidsChamferDistanceAndAngleManager* manager = *(ISolidsChamferDistanceAndAngleManager**)pPtr;
    System.GC.KeepAlive(this);
    return manager;
  }

  public unsafe void reset()
  {
    // The holder pointer is passed to Module1.mnf; pPtr itself is not reassigned here.
    Module1.mnf(pPtr);
    System.GC.KeepAlive(this);
  }

  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
  {
    // The flag only picks the helper; both helpers make the same FreeHolder call.
    if (disposing)
      sqc();
    else
      sqb();
  }

  public void Dispose()
  {
    // Explicit disposal takes the true branch and then stops the runtime from finalizing this
    // object.
    Dispose(true);
    System.GC.SuppressFinalize(this);
    System.GC.KeepAlive(this);
  }

  private unsafe void sqc()
  {
    // Frees the native holder once.
    global::Module1.FreeHolder(ref this.pPtr);
  }

  private unsafe void sqb()
  {
    // Frees the native holder once.
    global::Module1.FreeHolder(ref this.pPtr);
  }
}

public sealed partial class NativeReferenceHandle2 : System.IDisposable
{
  /// <summary>
  /// Allocates the holder and stores the pointer it wraps in its first slot.
  /// </summary>
  public unsafe NativeReferenceHandle2(void* p)
  {
     // Same holder setup as ChamferManagerHandle, but viewed as a KestrelSlot layout.
     this.pPtr = (App.NativeLayouts.KestrelSlot*)Module1.NewHolder(p);
  }

  private unsafe App.NativeLayouts.KestrelSlot* pPtr;

  public unsafe void reset(ManagedUI.Interop.rc* ptr)
  {
    // Passes both the holder and the new pointer to Module1.mnt; pPtr is not reassigned.
    Module1.mnt(pPtr, ptr);
    System.GC.KeepAlive(this);
  }

  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
  {
    // Both branches reach the same FreeHolder call through different helpers.
    if (disposing)
      sqe();
    else
      sqd();
  }

  public void Dispose()
  {
    // Takes the true branch and then suppresses finalization.
    Dispose(true);
    System.GC.SuppressFinalize(this);
    System.GC.KeepAlive(this);
  }

  private unsafe void sqe()
  {
    // Frees the native holder once.
    global::Module1.FreeHolder(ref this.pPtr);
  }

  private unsafe void sqd()
  {
    // Frees the native holder once.
    global::Module1.FreeHolder(ref this.pPtr);
  }
}
