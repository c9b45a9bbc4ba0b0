/*
 * Provides the command, option and selection state for a dialog that trims, breaks or only creates
 * points where wireframe entities intersect, with property-change notification for data binding.
 * Each command, editable option and the entity reference collection sits in a private field. Each
 * field has a Destroy method that sets m_InPropertyDestroyer, clears the field, raises
 * PropertyChanged for its name, and only then disposes the old value. ModifyBy holds the chosen
 * action and can be set from a string command parameter through OnSetModifyByCommand.
 * Dispose(true) marks the instance disposed once and always passes on to the base class.
 */
using System;
using System.Windows;
using System.ComponentModel;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;

namespace JalnoNor.ViewModels
{
    public partial class WireframeModifyAtIntersectionManagerViewModel : DialogViewModel4
    {
        /// <summary>
        /// The attribute lets corrupted-state exceptions reach this method's handlers. The body
        /// only has try/finally, so the finally still runs base.Dispose(true) before such an
        /// exception moves on.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Dispose(true) comes from an explicit Dispose call. Dispose(false) comes from
            // finalization, where this branch is skipped and only the base class is told.
            if (disposing)
            {
                try
                {
                    // Repeated Dispose(true) calls leave m_IsDisposed true and change nothing
                    // here, but each call still reaches base.Dispose(true) below.
                    if (!m_IsDisposed)
                    {

                        m_IsDisposed = true;
                    }
                    
                }
                finally
                {

                // Sits in finally so the base class is disposed even if the disposed check above
                // throws.
                base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

    #region Class (Inner) Enums

        /// <summary>
        /// The numeric values 0, 1 and 2 are what a numeric string parses to in
        /// OnSetModifyByCommand: "1" gives Break.
        /// </summary>
        public enum ModifyAction : int
        {
            Trim = 0x0,
            Break = 0x1,
            CreateOnlyPoints = 0x2
        }

    #endregion

    /// <summary>
    /// Set once by Dispose(true) and never cleared in this class.
    /// </summary>
    private bool                                        m_IsDisposed;
    /// <summary>
    /// Command fields are exposed through read-only properties. Each can be released only by its
    /// own Destroy method, which sets it to null, so bindings may later read null.
    /// </summary>
    private System.Windows.Input.ICommand               m_OKNewCommand;
    private System.Windows.Input.ICommand               m_SetModifyByCommand;
    private System.Windows.Input.ICommand               m_RemoveEntityCommand;
    private System.Windows.Input.ICommand               m_AddEntityCommand;
    private System.Windows.Input.ICommand               m_ReselectAllCommand;
    private System.Windows.Input.ICommand               m_SelectionListGotFocusCommand;
    private System.Windows.Input.ICommand               m_SelectionListLostFocusCommand;
    private System.Windows.Input.ICommand               m_SurfaceSolidMeshNameGotFocusCommand;
    private System.Windows.Input.ICommand               m_SurfaceSolidMeshNameLostFocusCommand;
    private System.Windows.Input.ICommand               m_ReselectSurfaceSolidMeshCommand;
    private System.Windows.Input.ICommand               m_ReselectSectionToKeepCommand;
    /// <summary>
    /// The editable option view models are only released in this class by their Destroy methods,
    /// which cast them directly to IDisposable.
    /// </summary>
    private EditableBoolViewModel                       m_CreatePointsAtTrim;
    private EditableBoolViewModel                       m_CreatePointsAtBreak;
    private EditableStringViewModel                     m_SurfaceSolidMeshName;
    /// <summary>
    /// Backing field for EntityReferences. It is null after DestroyEntityReferencesProperty has
    /// run.
    /// </summary>
    private EntityReferenceViewModelCollection          m_EntityReferences;

#region Property: OKNewCommand

    /// <summary>
    /// DisplayNameAttribute gives property-descriptor consumers the same display name as the
    /// property itself.
    /// </summary>
    [DisplayNameAttribute("OKNewCommand")]
    public System.Windows.Input.ICommand OKNewCommand
    {
        get
        {
            return m_OKNewCommand;
        }
    }

    /// <summary>
    /// Every Destroy method in this class follows the same order: set the flag, null the field,
    /// notify, then dispose the old value. Binding listeners that read the property after the
    /// notification get null, never an object that is already disposed.
    /// </summary>
    private void DestroyOKNewCommandProperty()
    {
        m_InPropertyDestroyer = true;

        // The old value is kept in a local so it can still be disposed after the field is cleared.
        System.Windows.Input.ICommand value = m_OKNewCommand;
        m_OKNewCommand = null;

        RaisePropertyChanged("OKNewCommand");

        // ICommand does not extend IDisposable, so the as-check skips disposal for command
        // implementations that hold nothing to release, and for a field that was already null.
        IDisposable disposable = value as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }

        // Keeps this instance reachable until the method returns, so it cannot be collected during
        // the notification and disposal above.
        GC.KeepAlive(this);
    }

#endregion // OKNewCommand Property

#region Property: SetModifyByCommand

    [DisplayNameAttribute("SetModifyByCommand")]
    public System.Windows.Input.ICommand SetModifyByCommand
    {
        get
        {
            return m_SetModifyByCommand;
        }
    }

    /// <summary>
    /// Same clear, notify and dispose sequence as DestroyOKNewCommandProperty, applied to
    /// SetModifyByCommand.
    /// </summary>
    private void DestroySetModifyByCommandProperty()
    {
        m_InPropertyDestroyer = true;

        System.Windows.Input.ICommand value = m_SetModifyByCommand;
        m_SetModifyByCommand = null;

        RaisePropertyChanged("SetModifyByCommand");

        IDisposable disposable = value as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// The command parameter is the name or number of a ModifyAction as a string, such as
    /// "CreateOnlyPoints".
    /// </summary>
    private void OnSetModifyByCommand(string value)
    {    
        // Enum.Parse is case-sensitive here. "Trim" gives ModifyAction.Trim, and "trim" throws
        // ArgumentException, as does any unknown name. A null value throws ArgumentNullException.
        // A numeric string such as "7" parses without error to a value outside the three named
        // members.
        ModifyBy = (ModifyAction)Enum.Parse(default(ModifyAction).GetType(), value);

        // Keeps this instance reachable until ModifyBy has been set and its change notification
        // raised.
        GC.KeepAlive(this);
    }
#endregion // SetModifyByCommand Property

#region Property: RemoveEntityCommand

    [DisplayNameAttribute("RemoveEntityCommand")]
    public System.Windows.Input.ICommand RemoveEntityCommand
    {
        get
        {
            return m_RemoveEntityCommand;
        }
    }

    private void DestroyRemoveEntityCommandProperty()
    {
        m_InPropertyDestroyer = true;

        System.Windows.Input.ICommand value = m_RemoveEntityCommand;
        m_RemoveEntityCommand = null;

        RaisePropertyChanged("RemoveEntityCommand");

        IDisposable disposable = value as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }

        GC.KeepAlive(this);
    }

#endregion // RemoveEntityCommand Property

#region Property: AddEntityCommand

    [DisplayNameAttribute("AddEntityCommand")]
    public System.Windows.Input.ICommand AddEntityCommand
    {
        get
        {
            return m_AddEntityCommand;
        }
    }

    private void DestroyAddEntityCommandProperty()
    {
        m_InPropertyDestroyer = true;

        System.Windows.Input.ICommand value = m_AddEntityCommand;
        m_AddEntityCommand = null;

        RaisePropertyChanged("AddEntityCommand");

        IDisposable disposable = value as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }

        GC.KeepAlive(this);
    }

#endregion // AddEntityCommand Property

#region Property: ReselectAllCommand

    [DisplayNameAttribute("ReselectAllCommand")]
    public System.Windows.Input.ICommand ReselectAllCommand
    {
        get
        {
            return m_ReselectAllCommand;
        }
    }

    private void DestroyReselectAllCommandProperty()
    {
        m_InPropertyDestroyer = true;

        System.Windows.Input.ICommand value = m_ReselectAllCommand;
        m_ReselectAllCommand = null;

        RaisePropertyChanged("ReselectAllCommand");

        IDisposable disposable = value as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }

        GC.KeepAlive(this);
    }

#endregion // ReselectAllCommand Property

#region Property: SelectionListGotFocusCommand

    [DisplayNameAttribute("SelectionListGotFocusCommand")]
    public System.Windows.Input.ICommand SelectionListGotFocusCommand
    {
        get
        {
            return m_SelectionListGotFocusCommand;
        }
    }

    private void DestroySelectionListGotFocusCommandProperty()
    {
        m_InPropertyDestroyer = true;

        System.Windows.Input.ICommand value = m_SelectionListGotFocusCommand;
        m_SelectionListGotFocusCommand = null;

        RaisePropertyChanged("SelectionListGotFocusCommand");

        IDisposable disposable = value as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }

        GC.KeepAlive(this);
    }

#endregion // SelectionListGotFocusCommand Property

#region Property: SelectionListLostFocusCommand

    [DisplayNameAttribute("SelectionListLostFocusCommand")]
    public System.Windows.Input.ICommand SelectionListLostFocusCommand
    {
        get
        {
            return m_SelectionListLostFocusCommand;
        }
    }

    private void DestroySelectionListLostFocusCommandProperty()
    {
        m_InPropertyDestroyer = true;

        System.Windows.Input.ICommand value = m_SelectionListLostFocusCommand;
        m_SelectionListLostFocusCommand = null;

        RaisePropertyChanged("SelectionListLostFocusCommand");

        IDisposable disposable = value as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }

        GC.KeepAlive(this);
    }

#endregion // SelectionListLostFocusCommand Property

#region Property: SurfaceSolidMeshNameGotFocusCommand

    [DisplayNameAttribute("SurfaceSolidMeshNameGotFocusCommand")]
    public System.Windows.Input.ICommand SurfaceSolidMeshNameGotFocusCommand
    {
        get
        {
            return m_SurfaceSolidMeshNameGotFocusCommand;
        }
    }

    private void DestroySurfaceSolidMeshNameGotFocusCommandProperty()
    {
        m_InPropertyDestroyer = true;

        System.Windows.Input.ICommand value = m_SurfaceSolidMeshNameGotFocusCommand;
        m_SurfaceSolidMeshNameGotFocusCommand = null;

        RaisePropertyChanged("SurfaceSolidMeshNameGotFocusCommand");

        IDisposable disposable = value as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }

        GC.KeepAlive(this);
    }

#endregion // SurfaceSolidMeshNameGotFocusCommand Property

#region Property: SurfaceSolidMeshNameLostFocusCommand

    [DisplayNameAttribute("SurfaceSolidMeshNameLostFocusCommand")]
    public System.Windows.Input.ICommand SurfaceSolidMeshNameLostFocusCommand
    {
        get
        {
            return m_SurfaceSolidMeshNameLostFocusCommand;
        }
    }

    private void DestroySurfaceSolidMeshNameLostFocusCommandProperty()
    {
        m_InPropertyDestroyer = true;

        System.Windows.Input.ICommand value = m_SurfaceSolidMeshNameLostFocusCommand;
        m_SurfaceSolidMeshNameLostFocusCommand = null;

        RaisePropertyChanged("SurfaceSolidMeshNameLostFocusCommand");

        IDisposable disposable = value as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }

        GC.KeepAlive(this);
    }

#endregion // SurfaceSolidMeshNameLostFocusCommand Property

#region Property: ReselectSurfaceSolidMeshCommand

    [DisplayNameAttribute("ReselectSurfaceSolidMeshCommand")]
    public System.Windows.Input.ICommand ReselectSurfaceSolidMeshCommand
    {
        get
        {
            return m_ReselectSurfaceSolidMeshCommand;
        }
    }

    private void DestroyReselectSurfaceSolidMeshCommandProperty()
    {
        m_InPropertyDestroyer = true;

        System.Windows.Input.ICommand value = m_ReselectSurfaceSolidMeshCommand;
        m_ReselectSurfaceSolidMeshCommand = null;

        RaisePropertyChanged("ReselectSurfaceSolidMeshCommand");

        IDisposable disposable = value as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }

        GC.KeepAlive(this);
    }

#endregion // ReselectSurfaceSolidMeshCommand Property

#region Property: ReselectSectionToKeepCommand

    [DisplayNameAttribute("ReselectSectionToKeepCommand")]
    public System.Windows.Input.ICommand ReselectSectionToKeepCommand
    {
        get
        {
            return m_ReselectSectionToKeepCommand;
        }
    }

    private void DestroyReselectSectionToKeepCommandProperty()
    {
        m_InPropertyDestroyer = true;

        System.Windows.Input.ICommand value = m_ReselectSectionToKeepCommand;
        m_ReselectSectionToKeepCommand = null;

        RaisePropertyChanged("ReselectSectionToKeepCommand");

        IDisposable disposable = value as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }

        GC.KeepAlive(this);
    }

#endregion // ReselectSectionToKeepCommand Property

#region Property: CreatePointsAtTrim

    /// <summary>
    /// Unlike the command Destroy methods, there is no as-check here. A non-null value is cast
    /// straight to IDisposable, which throws InvalidCastException if the instance does not
    /// implement it.
    /// </summary>
    private void DestroyCreatePointsAtTrimProperty()
    {
        m_InPropertyDestroyer = true;

        EditableBoolViewModel value = m_CreatePointsAtTrim;
        m_CreatePointsAtTrim = null;

        RaisePropertyChanged("CreatePointsAtTrim");

        // A null field, for example after this method has already run once, skips disposal but has
        // still raised the notification.
        if (value != null)
        {
            ((IDisposable)value).Dispose();
        }

        GC.KeepAlive(this);
    }

#endregion // CreatePointsAtTrim Property

#region Property: CreatePointsAtBreak

    private void DestroyCreatePointsAtBreakProperty()
    {
        m_InPropertyDestroyer = true;

        EditableBoolViewModel value = m_CreatePointsAtBreak;
        m_CreatePointsAtBreak = null;

        RaisePropertyChanged("CreatePointsAtBreak");

        if (value != null)
        {
            ((IDisposable)value).Dispose();
        }

        GC.KeepAlive(this);
    }

#endregion // CreatePointsAtBreak Property

#region Property: SurfaceSolidMeshName

    private void DestroySurfaceSolidMeshNameProperty()
    {
        m_InPropertyDestroyer = true;

        EditableStringViewModel value = m_SurfaceSolidMeshName;
        m_SurfaceSolidMeshName = null;

        RaisePropertyChanged("SurfaceSolidMeshName");

        if (value != null)
        {
            ((IDisposable)value).Dispose();
        }

        GC.KeepAlive(this);
    }

#endregion // SurfaceSolidMeshName Property

#region Property: EntityReferences

    /// <summary>
    /// Read-only. The collection instance only changes when DestroyEntityReferencesProperty
    /// replaces it with null.
    /// </summary>
    public EntityReferenceViewModelCollection EntityReferences
    {
        get
        {
            return m_EntityReferences;
        }
    }

    /// <summary>
    /// Same clear, notify and dispose order as the other Destroy methods, so bound lists see a null
    /// collection before the old one is disposed.
    /// </summary>
    private void DestroyEntityReferencesProperty()
    {
        m_InPropertyDestroyer = true;

        EntityReferenceViewModelCollection value = m_EntityReferences;
        m_EntityReferences = null;

        RaisePropertyChanged("EntityReferences");

        if (value != null)
        {
            ((IDisposable)value).Dispose();
        }

        GC.KeepAlive(this);
    }

#endregion // EntityReferences Property

        /// <summary>
        /// Starts as Trim, the enum value 0, until ModifyBy is set.
        /// </summary>
        private ModifyAction m_ModifyBy;

        public ModifyAction ModifyBy
        {
            get { return m_ModifyBy; }
            // The setter has no equality check, so assigning the current value again still raises
            // PropertyChanged for "ModifyBy".
            set
            {
                m_ModifyBy = value;
                RaisePropertyChanged("ModifyBy");
            }
        }
    }
}
