/*
 * Supplies the bindable state of a solids Boolean dialog on top of CommandDialogViewModel: more
 * read-only commands, editable option values, a solid entity reference collection and an integer
 * OperationType. Commands and editable values live in private fields. Each one has a destroyer
 * that sets the inherited m_InPropertyDestroyer flag, nulls the field, raises PropertyChanged
 * under the property's name and then disposes the old object. Every destroyer is a parameterless
 * void method, which fits the Action that RegisterPropertyDestroyer takes. OperationType is plain
 * managed state written by OnSetOperationTypeCommand. Dispose forwards to
 * CommandDialogViewModel.Dispose from a finally block.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
  public partial class SolidsBooleanManagerViewModel : CommandDialogViewModel
  {
    /// <summary>
    /// Each class in the chain keeps its own private m_IsDisposed, so this flag only records
    /// whether this level's Dispose(true) has run.
    /// </summary>
    private bool m_IsDisposed;

    /// <summary>
    /// The local flag is set inside try and base.Dispose sits in finally, so
    /// CommandDialogViewModel's teardown runs even if this level throws. The false branch has no
    /// work of its own and only forwards.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
    {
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
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }

    #region commands

    private ICommand m_PreviewCommand;
    [DisplayName("PreviewCommand")]
    public ICommand PreviewCommand
    {
      get
      {
        return m_PreviewCommand;
      }
    }

    private void DestroyPreviewCommandProperty()
    {
      // Setting the inherited flag first means anything that reacts to the notification below sees
      // it on.
      m_InPropertyDestroyer = true;
      // The steps run in a fixed order: capture, clear, notify, dispose. A binding that re-reads
      // PreviewCommand during the notification gets null, never a disposed command.
      var var_Original = m_PreviewCommand;
      m_PreviewCommand = null;
      RaisePropertyChanged("PreviewCommand");
      {
        // The as cast makes disposal optional. An ICommand that is not IDisposable is simply
        // released.
        IDisposable var_AsIDisposable = var_Original as IDisposable;
        if (var_AsIDisposable != null)
        {
          var_AsIDisposable.Dispose();
        }
      }
    }

    private ICommand m_OKNewCommand;
    [DisplayName("OKNewCommand")]
    public ICommand OKNewCommand
    {
      get
      {
        return m_OKNewCommand;
      }
    }

    private void DestroyOKNewCommandProperty()
    {
      // This follows the same sequence as DestroyPreviewCommandProperty. Only the field and the
      // name string differ, and that string must match the public property name exactly, or bound
      // controls keep the stale command.
      m_InPropertyDestroyer = true;
      var var_Original = m_OKNewCommand;
      m_OKNewCommand = null;
      RaisePropertyChanged("OKNewCommand");
      {
        IDisposable var_AsIDisposable = var_Original as IDisposable;
        if (var_AsIDisposable != null)
        {
          var_AsIDisposable.Dispose();
        }
      }
    }

    private ICommand m_OKRegenCommand;
    [DisplayName("OKRegenCommand")]
    public ICommand OKRegenCommand
    {
      get
      {
        return m_OKRegenCommand;
      }
    }

    private void DestroyOKRegenCommandProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_OKRegenCommand;
      m_OKRegenCommand = null;
      RaisePropertyChanged("OKRegenCommand");
      {
        IDisposable var_AsIDisposable = var_Original as IDisposable;
        if (var_AsIDisposable != null)
        {
          var_AsIDisposable.Dispose();
        }
      }
    }

    private ICommand m_SetOperationTypeCommand;
    [DisplayName("SetOperationTypeCommand")]
    public ICommand SetOperationTypeCommand
    {
      get
      {
        return m_SetOperationTypeCommand;
      }
    }

    private void DestroySetOperationTypeCommandProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_SetOperationTypeCommand;
      m_SetOperationTypeCommand = null;
      RaisePropertyChanged("SetOperationTypeCommand");
      {
        IDisposable var_AsIDisposable = var_Original as IDisposable;
        if (var_AsIDisposable != null)
        {
          var_AsIDisposable.Dispose();
        }
      }
    }

    private ICommand m_SelectTargetBodyCommand;
    [DisplayName("SelectTargetBodyCommand")]
    public ICommand SelectTargetBodyCommand
    {
      get
      {
        return m_SelectTargetBodyCommand;
      }
    }

    private void DestroySelectTargetBodyCommandProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_SelectTargetBodyCommand;
      m_SelectTargetBodyCommand = null;
      RaisePropertyChanged("SelectTargetBodyCommand");
      {
        IDisposable var_AsIDisposable = var_Original as IDisposable;
        if (var_AsIDisposable != null)
        {
          var_AsIDisposable.Dispose();
        }
      }
    }

    private ICommand m_RemoveToolBodyCommand;
    [DisplayName("RemoveToolBodyCommand")]
    public ICommand RemoveToolBodyCommand
    {
      get
      {
        return m_RemoveToolBodyCommand;
      }
    }

    private void DestroyRemoveToolBodyCommandProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_RemoveToolBodyCommand;
      m_RemoveToolBodyCommand = null;
      RaisePropertyChanged("RemoveToolBodyCommand");
      {
        IDisposable var_AsIDisposable = var_Original as IDisposable;
        if (var_AsIDisposable != null)
        {
          var_AsIDisposable.Dispose();
        }
      }
    }

    private ICommand m_AddSelectionCommand;
    [DisplayName("AddSelectionCommand")]
    public ICommand AddSelectionCommand
    {
      get
      {
        return m_AddSelectionCommand;
      }
    }

    private void DestroyAddSelectionCommandProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_AddSelectionCommand;
      m_AddSelectionCommand = null;
      RaisePropertyChanged("AddSelectionCommand");
      {
        IDisposable var_AsIDisposable = var_Original as IDisposable;
        if (var_AsIDisposable != null)
        {
          var_AsIDisposable.Dispose();
        }
      }
    }

    private ICommand m_ReselectAllCommand;
    [DisplayName("ReselectAllCommand")]
    public ICommand ReselectAllCommand
    {
      get
      {
        return m_ReselectAllCommand;
      }
    }

    private void DestroyReselectAllCommandProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_ReselectAllCommand;
      m_ReselectAllCommand = null;
      RaisePropertyChanged("ReselectAllCommand");
      {
        IDisposable var_AsIDisposable = var_Original as IDisposable;
        if (var_AsIDisposable != null)
        {
          var_AsIDisposable.Dispose();
        }
      }
    }

    private ICommand m_TargetBodyNameGotFocusCommand;
    [DisplayName("TargetBodyNameGotFocusCommand")]
    public ICommand TargetBodyNameGotFocusCommand
    {
      get
      {
        return m_TargetBodyNameGotFocusCommand;
      }
    }

    private void DestroyTargetBodyNameGotFocusCommandProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_TargetBodyNameGotFocusCommand;
      m_TargetBodyNameGotFocusCommand = null;
      RaisePropertyChanged("TargetBodyNameGotFocusCommand");
      {
        IDisposable var_AsIDisposable = var_Original as IDisposable;
        if (var_AsIDisposable != null)
        {
          var_AsIDisposable.Dispose();
        }
      }
    }

    private ICommand m_TargetBodyNameLostFocusCommand;
    [DisplayName("TargetBodyNameLostFocusCommand")]
    public ICommand TargetBodyNameLostFocusCommand
    {
      get
      {
        return m_TargetBodyNameLostFocusCommand;
      }
    }

    private void DestroyTargetBodyNameLostFocusCommandProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_TargetBodyNameLostFocusCommand;
      m_TargetBodyNameLostFocusCommand = null;
      RaisePropertyChanged("TargetBodyNameLostFocusCommand");
      {
        IDisposable var_AsIDisposable = var_Original as IDisposable;
        if (var_AsIDisposable != null)
        {
          var_AsIDisposable.Dispose();
        }
      }
    }

    private ICommand m_ListGotFocusCommand;
    [DisplayName("ListGotFocusCommand")]
    public ICommand ListGotFocusCommand
    {
      get
      {
        return m_ListGotFocusCommand;
      }
    }

    private void DestroyListGotFocusCommandProperty()
    {
      // When destroyers are combined into one Action, they run in registration order, not in the
      // order they appear in this file.
      m_InPropertyDestroyer = true;
      var var_Original = m_ListGotFocusCommand;
      m_ListGotFocusCommand = null;
      RaisePropertyChanged("ListGotFocusCommand");
      {
        IDisposable var_AsIDisposable = var_Original as IDisposable;
        if (var_AsIDisposable != null)
        {
          var_AsIDisposable.Dispose();
        }
      }
    }

    private ICommand m_ListLostFocusCommand;
    [DisplayName("ListLostFocusCommand")]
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
      var var_Original = m_ListLostFocusCommand;
      m_ListLostFocusCommand = null;
      RaisePropertyChanged("ListLostFocusCommand");
      {
        IDisposable var_AsIDisposable = var_Original as IDisposable;
        if (var_AsIDisposable != null)
        {
          var_AsIDisposable.Dispose();
        }
      }
    }

    #endregion

    #region properties

    /// <summary>
    /// The editable option values are destroyed with a direct cast rather than as. Their types must
    /// implement IDisposable, or the cast throws InvalidCastException whenever the field is
    /// non-null.
    /// </summary>
    private EditableBoolViewModel m_Preview;
    private void DestroyPreviewProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_Preview;
      m_Preview = null;
      // The string raised here is the binding name. Renaming the bound property without changing
      // this string leaves controls showing the old value.
      RaisePropertyChanged("Preview");
      // If the value was never created or was already destroyed, nothing is disposed. A second
      // call only sets the flag and raises another notification.
      if (var_Original != null)
        ((IDisposable) var_Original).Dispose();
    }

    private EditableStringViewModel m_TargetBodyName;
    private void DestroyTargetBodyNameProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_TargetBodyName;
      m_TargetBodyName = null;
      RaisePropertyChanged("TargetBodyName");
      // Name and TargetBodyName share the EditableStringViewModel type but are separate instances
      // with separate destroyers, so destroying one leaves the other live.
      if (var_Original != null)
        ((IDisposable) var_Original).Dispose();
    }

    private EditableStringViewModel m_Name;
    private void DestroyNameProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_Name;
      m_Name = null;
      RaisePropertyChanged("Name");
      if (var_Original != null)
        ((IDisposable) var_Original).Dispose();
    }

    private EditableBoolViewModel m_NonAssociative;
    private void DestroyNonAssociativeProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_NonAssociative;
      m_NonAssociative = null;
      RaisePropertyChanged("NonAssociative");
      if (var_Original != null)
        ((IDisposable) var_Original).Dispose();
    }

    private EditableBoolViewModel m_KeepOriginalTarget;
    private void DestroyKeepOriginalTargetProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_KeepOriginalTarget;
      m_KeepOriginalTarget = null;
      RaisePropertyChanged("KeepOriginalTarget");
      if (var_Original != null)
        ((IDisposable) var_Original).Dispose();
    }

    private EditableBoolViewModel m_KeepOriginalTool;
    private void DestroyKeepOriginalToolProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_KeepOriginalTool;
      m_KeepOriginalTool = null;
      RaisePropertyChanged("KeepOriginalTool");
      if (var_Original != null)
        ((IDisposable) var_Original).Dispose();
    }

    private EditableBoolViewModel m_MaintainOriginalAttributes;
    private void DestroyMaintainOriginalAttributesProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_MaintainOriginalAttributes;
      m_MaintainOriginalAttributes = null;
      RaisePropertyChanged("MaintainOriginalAttributes");
      if (var_Original != null)
        ((IDisposable) var_Original).Dispose();
    }

    private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
    public SolidEntityReferenceViewModelCollection SolidEntityReferences
    {
      get
      {
        // Returns whatever collection the field holds, which is null after
        // DestroySolidEntityReferencesProperty has run.
        return m_SolidEntityReferences;
      }
    }

    private void DestroySolidEntityReferencesProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_SolidEntityReferences;
      m_SolidEntityReferences = null;
      RaisePropertyChanged("SolidEntityReferences");
      // The reference is dropped and the notification sent before the collection's own Dispose
      // runs, so bindings detach from it first.
      if (var_Original != null)
        ((IDisposable) var_Original).Dispose();
    }

    private EditableBoolViewModel m_DoNotCreateModelHistory;
    private void DestroyDoNotCreateModelHistoryProperty()
    {
      m_InPropertyDestroyer = true;
      var var_Original = m_DoNotCreateModelHistory;
      m_DoNotCreateModelHistory = null;
      RaisePropertyChanged("DoNotCreateModelHistory");
      if (var_Original != null)
        ((IDisposable) var_Original).Dispose();
    }

    /// <summary>
    /// Writes the Int32 command parameter straight into OperationType with no range check. Any
    /// integer becomes the current operation type and raises a notification.
    /// </summary>
    private void OnSetOperationTypeCommand(Int32 value)
    {
      OperationType = value;
    }

    #endregion

      /// <summary>
      /// This is managed state only, with no native model involved. It starts at 0 and holds
      /// whatever the setter last stored.
      /// </summary>
      private Int32 m_OperationType;

      public Int32 OperationType
      {
          get { return m_OperationType; }
          // The setter notifies on every assignment, even when the value is unchanged: setting 2
          // while it is already 2 still raises PropertyChanged("OperationType").
          set
          {
              m_OperationType = value;
              RaisePropertyChanged("OperationType");
          }
      }
  }

}
