/*
 * Exposes a sweep dialog's commands, editable fields and chain list to a view, each behind a field
 * that a matching Destroy method clears. Every Destroy method follows the same order: set
 * m_InPropertyDestroyer, take the current value, null the field, and raise a change for the
 * property name so bound views read null. It then disposes the old value, with GC.KeepAlive
 * holding the instance until the end. OperationType changes go through the RaisePropertyChanged
 * override, whether they come from the setter or from the operation-type command handler, and that
 * override also announces EnableCutBoss for a fixed set of names. Disposal marks the instance and
 * then defers to the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using MCCoreBase.Interop.Chaining;
using ManagedUI.Interop;
namespace JalnoNor.ViewModels;

public partial class SolidsSweepClassicManagerViewModel : DialogViewModel3
{
    /// <summary>
    /// Backing field for PreviewCommand; the property exposes it read-only, and
    /// DestroyPreviewCommandProperty sets it back to null.
    /// </summary>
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
    /// Getter only, so a binding learns of a new command through a raised change for
    /// "PreviewCommand", as the destroyer below raises when it nulls the field.
    /// </summary>
    [DisplayName("PreviewCommand")]
    public ICommand PreviewCommand => m_PreviewCommand;

    /// <summary>
    /// Takes no parameters and returns nothing, so it fits the Action shape that the base class's
    /// RegisterPropertyDestroyer accepts.
    /// </summary>
    private void DestroyPreviewCommandProperty()
    {
        m_InPropertyDestroyer = true;
        // The value is copied out before the field is nulled, so the old command can still be
        // disposed after listeners have seen the property go null.
        object previewCommand = m_PreviewCommand;
        m_PreviewCommand = null;
        // Raised before Dispose, so a view re-reading the property gets null and never a command
        // that is already disposed.
        RaisePropertyChanged("PreviewCommand");
        // Commands are typed as ICommand, so disposal happens only when the instance also
        // implements IDisposable; a null field fails the pattern test and is skipped.
        if (previewCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        // Keeps this instance reachable until this point, so it cannot be collected while the
        // steps above still use it.
        GC.KeepAlive(this);
    }

    [DisplayName("OKNewCommand")]
    public ICommand OKNewCommand => m_OKNewCommand;

    /// <summary>
    /// Same sequence as the preview destroyer; running it twice is harmless, because the second run
    /// finds null, raises again, and disposes nothing.
    /// </summary>
    private void DestroyOKNewCommandProperty()
    {
        m_InPropertyDestroyer = true;
        object okNewCommand = m_OKNewCommand;
        m_OKNewCommand = null;
        RaisePropertyChanged("OKNewCommand");
        if (okNewCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("OKRegenCommand")]
    public ICommand OKRegenCommand => m_OKRegenCommand;

    /// <summary>
    /// The old command is disposed only after the field is null, so a listener that re-reads
    /// OKRegenCommand during the raise cannot reach it.
    /// </summary>
    private void DestroyOKRegenCommandProperty()
    {
        m_InPropertyDestroyer = true;
        object okRegenCommand = m_OKRegenCommand;
        m_OKRegenCommand = null;
        RaisePropertyChanged("OKRegenCommand");
        if (okRegenCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("SetOperationTypeCommand")]
    public ICommand SetOperationTypeCommand => m_SetOperationTypeCommand;

    /// <summary>
    /// Clears the command that feeds OnSetOperationTypeCommand; once it is null, the view can no
    /// longer change OperationType through it.
    /// </summary>
    private void DestroySetOperationTypeCommandProperty()
    {
        m_InPropertyDestroyer = true;
        object setOperationTypeCommand = m_SetOperationTypeCommand;
        m_SetOperationTypeCommand = null;
        RaisePropertyChanged("SetOperationTypeCommand");
        if (setOperationTypeCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("SelectTargetBodyCommand")]
    public ICommand SelectTargetBodyCommand => m_SelectTargetBodyCommand;

    private void DestroySelectTargetBodyCommandProperty()
    {
        m_InPropertyDestroyer = true;
        object selectTargetBodyCommand = m_SelectTargetBodyCommand;
        m_SelectTargetBodyCommand = null;
        RaisePropertyChanged("SelectTargetBodyCommand");
        if (selectTargetBodyCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("RemoveChainCommand")]
    public ICommand RemoveChainCommand => m_RemoveChainCommand;

    private void DestroyRemoveChainCommandProperty()
    {
        m_InPropertyDestroyer = true;
        object removeChainCommand = m_RemoveChainCommand;
        m_RemoveChainCommand = null;
        RaisePropertyChanged("RemoveChainCommand");
        if (removeChainCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("AddChainsCommand")]
    public ICommand AddChainsCommand => m_AddChainsCommand;

    private void DestroyAddChainsCommandProperty()
    {
        m_InPropertyDestroyer = true;
        object addChainsCommand = m_AddChainsCommand;
        m_AddChainsCommand = null;
        RaisePropertyChanged("AddChainsCommand");
        if (addChainsCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("RechainAllCommand")]
    public ICommand RechainAllCommand => m_RechainAllCommand;

    private void DestroyRechainAllCommandProperty()
    {
        m_InPropertyDestroyer = true;
        object rechainAllCommand = m_RechainAllCommand;
        m_RechainAllCommand = null;
        RaisePropertyChanged("RechainAllCommand");
        if (rechainAllCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("SelectAlongChainCommand")]
    public ICommand SelectAlongChainCommand => m_SelectAlongChainCommand;

    private void DestroySelectAlongChainCommandProperty()
    {
        m_InPropertyDestroyer = true;
        object selectAlongChainCommand = m_SelectAlongChainCommand;
        m_SelectAlongChainCommand = null;
        RaisePropertyChanged("SelectAlongChainCommand");
        if (selectAlongChainCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("TargetBodyNameGotFocusCommand")]
    public ICommand TargetBodyNameGotFocusCommand => m_TargetBodyNameGotFocusCommand;

    private void DestroyTargetBodyNameGotFocusCommandProperty()
    {
        m_InPropertyDestroyer = true;
        object targetBodyNameGotFocusCommand = m_TargetBodyNameGotFocusCommand;
        m_TargetBodyNameGotFocusCommand = null;
        RaisePropertyChanged("TargetBodyNameGotFocusCommand");
        if (targetBodyNameGotFocusCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("TargetBodyNameLostFocusCommand")]
    public ICommand TargetBodyNameLostFocusCommand => m_TargetBodyNameLostFocusCommand;

    private void DestroyTargetBodyNameLostFocusCommandProperty()
    {
        m_InPropertyDestroyer = true;
        object targetBodyNameLostFocusCommand = m_TargetBodyNameLostFocusCommand;
        m_TargetBodyNameLostFocusCommand = null;
        RaisePropertyChanged("TargetBodyNameLostFocusCommand");
        if (targetBodyNameLostFocusCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("AlongChainNameGotFocusCommand")]
    public ICommand AlongChainNameGotFocusCommand => m_AlongChainNameGotFocusCommand;

    private void DestroyAlongChainNameGotFocusCommandProperty()
    {
        m_InPropertyDestroyer = true;
        object alongChainNameGotFocusCommand = m_AlongChainNameGotFocusCommand;
        m_AlongChainNameGotFocusCommand = null;
        RaisePropertyChanged("AlongChainNameGotFocusCommand");
        if (alongChainNameGotFocusCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("AlongChainNameLostFocusCommand")]
    public ICommand AlongChainNameLostFocusCommand => m_AlongChainNameLostFocusCommand;

    private void DestroyAlongChainNameLostFocusCommandProperty()
    {
        m_InPropertyDestroyer = true;
        object alongChainNameLostFocusCommand = m_AlongChainNameLostFocusCommand;
        m_AlongChainNameLostFocusCommand = null;
        RaisePropertyChanged("AlongChainNameLostFocusCommand");
        if (alongChainNameLostFocusCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("ListGotFocusCommand")]
    public ICommand ListGotFocusCommand => m_ListGotFocusCommand;

    private void DestroyListGotFocusCommandProperty()
    {
        m_InPropertyDestroyer = true;
        object listGotFocusCommand = m_ListGotFocusCommand;
        m_ListGotFocusCommand = null;
        RaisePropertyChanged("ListGotFocusCommand");
        if (listGotFocusCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("ListLostFocusCommand")]
    public ICommand ListLostFocusCommand => m_ListLostFocusCommand;

    private void DestroyListLostFocusCommandProperty()
    {
        m_InPropertyDestroyer = true;
        object listLostFocusCommand = m_ListLostFocusCommand;
        m_ListLostFocusCommand = null;
        RaisePropertyChanged("ListLostFocusCommand");
        if (listLostFocusCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Editable flag behind "Preview"; its destroyer casts straight to IDisposable, so a
    /// non-disposable instance would throw InvalidCastException there, while a null field is
    /// skipped.
    /// </summary>
    private EditableBoolViewModel m_Preview;

    private void DestroyPreviewProperty()
    {
        m_InPropertyDestroyer = true;
        EditableBoolViewModel preview = m_Preview;
        m_Preview = null;
        RaisePropertyChanged("Preview");
        // The null check replaces the pattern test used for commands, because the field type is
        // known and is cast directly.
        if (preview != null)
        {
            ((IDisposable)preview).Dispose();
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Editable text behind "TargetBodyName", torn down by the same null-then-raise-then-dispose
    /// order as the commands.
    /// </summary>
    private EditableStringViewModel m_TargetBodyName;

    private void DestroyTargetBodyNameProperty()
    {
        m_InPropertyDestroyer = true;
        EditableStringViewModel targetBodyName = m_TargetBodyName;
        m_TargetBodyName = null;
        RaisePropertyChanged("TargetBodyName");
        if (targetBodyName != null)
        {
            ((IDisposable)targetBodyName).Dispose();
        }
        GC.KeepAlive(this);
    }

    private EditableBoolViewModel m_CreateASingleOperation;

    private void DestroyCreateASingleOperationProperty()
    {
        m_InPropertyDestroyer = true;
        EditableBoolViewModel createASingleOperation = m_CreateASingleOperation;
        m_CreateASingleOperation = null;
        RaisePropertyChanged("CreateASingleOperation");
        if (createASingleOperation != null)
        {
            ((IDisposable)createASingleOperation).Dispose();
        }
        GC.KeepAlive(this);
    }

    private EditableStringViewModel m_Name;

    private void DestroyNameProperty()
    {
        m_InPropertyDestroyer = true;
        EditableStringViewModel name = m_Name;
        m_Name = null;
        RaisePropertyChanged("Name");
        if (name != null)
        {
            ((IDisposable)name).Dispose();
        }
        GC.KeepAlive(this);
    }

    private EditableStringViewModel m_AlongChainName;

    private void DestroyAlongChainNameProperty()
    {
        m_InPropertyDestroyer = true;
        EditableStringViewModel alongChainName = m_AlongChainName;
        m_AlongChainName = null;
        RaisePropertyChanged("AlongChainName");
        if (alongChainName != null)
        {
            ((IDisposable)alongChainName).Dispose();
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Chain reference collection shown in the dialog's list.
    /// </summary>
    private ChainReferenceViewModelCollection m_SolidChainReferences;

    /// <summary>
    /// Read-only; after DestroySolidChainReferencesProperty runs it returns null, so bindings must
    /// cope with a missing collection.
    /// </summary>
    public ChainReferenceViewModelCollection SolidChainReferences => m_SolidChainReferences;

    private void DestroySolidChainReferencesProperty()
    {
        m_InPropertyDestroyer = true;
        ChainReferenceViewModelCollection solidChainReferences = m_SolidChainReferences;
        m_SolidChainReferences = null;
        RaisePropertyChanged("SolidChainReferences");
        if (solidChainReferences != null)
        {
            ((IDisposable)solidChainReferences).Dispose();
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Separate from the base class's private flag of the same name; it only records that the
    /// managed disposal branch has run.
    /// </summary>
    private bool m_IsDisposed;

    /// <summary>
    /// Routing through the setter rather than the field makes the change observable. For example,
    /// value 1 stores 1, raises "OperationType", and the override then raises "EnableCutBoss".
    /// </summary>
    private void OnSetOperationTypeCommand(int value)
    {
        OperationType = value;
    }

    /// <summary>
    /// With disposing true, the return inside try still lets finally call base.Dispose(true), and
    /// it does so on every such call, whether or not m_IsDisposed was already set.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
                return;
            }
            finally
            {
                base.Dispose(true);
            }
        }
        // The unmanaged path has nothing of its own to release, so it only forwards false to the
        // base, which then does no work.
        try
        {
        }
        finally
        {
            base.Dispose(false);
        }
    }

    public override void RaisePropertyChanged(string propertyName)
    {
        // The base notification goes out first, so listeners see the named property change before
        // the derived EnableCutBoss notice.
        base.RaisePropertyChanged(propertyName);
        // Names that also trigger EnableCutBoss. Example: "OperationType" matches, so this method
        // runs again for "EnableCutBoss", which is not in the list, so the recursion stops after
        // one extra raise.
        List<string> obj = new List<string> { "ModifyParams", "OperationType", "TargetBody" };
        if (obj.Contains(propertyName))
        {
            RaisePropertyChanged("EnableCutBoss");
        }
    }

   /// <summary>
   /// Starts at 0 until the setter or the command handler assigns a value.
   /// </summary>
   private int m_OperationType;

   public int OperationType
   {
      get { return m_OperationType; }
      set
      {
         // There is no equality check, so setting the same value still raises OperationType and
         // EnableCutBoss and refreshes bound controls.
         m_OperationType = value;
         RaisePropertyChanged("OperationType");
      }
   }
}
