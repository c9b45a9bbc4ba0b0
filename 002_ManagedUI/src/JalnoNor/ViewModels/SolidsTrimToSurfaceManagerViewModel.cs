/*
 * Extends the dialog view model with fourteen more command fields, editable bool, int and string
 * view models, and a collection of entity reference view models. The commands,
 * TrimmedSurfaceOption and SolidEntityReferences are read through getters. Every field has a
 * private destroyer that clears it, raises PropertyChanged under the property name and disposes
 * the old object. These destroyers run from the base Dispose(true) when registered through
 * RegisterPropertyDestroyer. Beyond storage and teardown, OnSetTrimmedSurfaceOptionCommand writes
 * an integer into the TrimmedSurfaceOption view model.
 */
#pragma warning disable CS1591

namespace JalnoNor.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using ManagedUI.Interop;
    
    /// <summary>
    /// class SolidsTrimToSurfaceManagerViewModel contains the ViewModel for Solids TrimToSurface Manager
    /// </summary>
    public partial class SolidsTrimToSurfaceManagerViewModel : global::JalnoNor.ViewModels.DialogViewModelBase8
    {
        #region Private fields
        /// <summary>
        /// Private to this class and separate from the same-named flags in DialogViewModelBase8 and
        /// NativeViewModelBase14; each layer tracks its own.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// In this class, each command field is read by its public getter and cleared by its
        /// destroyer.
        /// </summary>
        private global::System.Windows.Input.ICommand m_PreviewCommand;
        private global::System.Windows.Input.ICommand m_OKNewCommand;
        private global::System.Windows.Input.ICommand m_OKRegenCommand;
        private global::System.Windows.Input.ICommand m_SetTrimmedSurfaceOptionCommand;
        private global::System.Windows.Input.ICommand m_RemoveTargetBodyCommand;
        private global::System.Windows.Input.ICommand m_ReverseTargetBodyCommand;
        private global::System.Windows.Input.ICommand m_AddSelectionCommand;
        private global::System.Windows.Input.ICommand m_ReselectAllCommand;
        private global::System.Windows.Input.ICommand m_ReverseAllCommand;
        private global::System.Windows.Input.ICommand m_SelectSurfaceCommand;
        private global::System.Windows.Input.ICommand m_SurfaceNameGotFocusCommand;
        private global::System.Windows.Input.ICommand m_SurfaceNameLostFocusCommand;
        private global::System.Windows.Input.ICommand m_ListGotFocusCommand;
        private global::System.Windows.Input.ICommand m_ListLostFocusCommand;
        /// <summary>
        /// Editable value view models. Their types are disposable themselves, so their destroyers
        /// call Dispose directly after a null check instead of going through an IDisposable cast.
        /// </summary>
        private global::ManagedUI.Interop.EditableBoolViewModel m_Preview;
        private global::ManagedUI.Interop.EditableBoolViewModel m_SplitSolid;
        private global::ManagedUI.Interop.EditableIntViewModel m_TrimmedSurfaceOption;

        /// <summary>
        /// Exposes the int view model that OnSetTrimmedSurfaceOptionCommand writes into. It returns
        /// null once DestroyTrimmedSurfaceOptionProperty has run.
        /// </summary>
        public global::ManagedUI.Interop.EditableIntViewModel TrimmedSurfaceOption
        {
            get { return m_TrimmedSurfaceOption; }
        }
        private global::ManagedUI.Interop.EditableStringViewModel m_Name;
        private global::ManagedUI.Interop.EditableStringViewModel m_SurfaceName;
        private global::ManagedUI.Interop.EditableBoolViewModel m_DoNotCreateModelHistory;
        /// <summary>
        /// InitializeEntityReferences in the base class builds this collection over a native
        /// collection pointer and stores it through a ref parameter.
        /// </summary>
        private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
        #endregion
        #region Ctors and Dtor
        #region Dispose and Utilities
        /// <summary>
        /// Mirrors DialogViewModelBase8.Dispose. The disposing path sets this layer's flag once,
        /// then the finally passes control up the chain, where NativeViewModelBase14 runs
        /// DestroyMembers and releases the observer and native model handles.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Guards only the flag assignment. A second Dispose call skips it but still
                    // reaches base.Dispose(true).
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Calling the base from finally keeps the parent layers torn down even if this
                    // layer's work throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // Nothing is done at this layer on the finalizer path; it only forwards to
                // base.Dispose(false).
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
        #endregion
        #region Properties
        /// <summary>
        /// Gets the value PreviewCommand property.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("PreviewCommand")]
        public global::System.Windows.Input.ICommand PreviewCommand
        {
            get
            {
                // Returns null after DestroyPreviewCommandProperty; bindings learn of this through
                // the PropertyChanged event that destroyer raises.
                return this.m_PreviewCommand;
            }
        }
        /// <summary>
        /// Destroys the PreviewCommand property.
        /// </summary>
        private void DestroyPreviewCommandProperty()
        {
            // Sets the base flag recording that a property destroyer has run. Nothing in this
            // method resets it.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_PreviewCommand;
            // Clearing before notifying means handlers that re-read PreviewCommand see null, not a
            // command that is about to be disposed.
            this.m_PreviewCommand = null;
            this.RaisePropertyChanged("PreviewCommand");
            // A command need not implement IDisposable. The cast gives null for those and for an
            // already-null field, and Dispose is skipped.
            global::System.IDisposable disposableOldPreviewCommand = (old as global::System.IDisposable);
            if ((disposableOldPreviewCommand != null))
            {
                disposableOldPreviewCommand.Dispose();
            }
            // Holds this instance alive to the end of the method so finalization cannot overlap
            // the teardown.
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the value OKNewCommand property.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("OKNewCommand")]
        public global::System.Windows.Input.ICommand OKNewCommand
        {
            get
            {
                return this.m_OKNewCommand;
            }
        }
        /// <summary>
        /// Destroys the OKNewCommand property.
        /// </summary>
        private void DestroyOKNewCommandProperty()
        {
            // Same sequence as DestroyPreviewCommandProperty, applied to the OKNewCommand field
            // and property name.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_OKNewCommand;
            this.m_OKNewCommand = null;
            this.RaisePropertyChanged("OKNewCommand");
            global::System.IDisposable disposableOldOKNewCommand = (old as global::System.IDisposable);
            if ((disposableOldOKNewCommand != null))
            {
                disposableOldOKNewCommand.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the value OKRegenCommand property.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("OKRegenCommand")]
        public global::System.Windows.Input.ICommand OKRegenCommand
        {
            get
            {
                return this.m_OKRegenCommand;
            }
        }
        /// <summary>
        /// Destroys the OKRegenCommand property.
        /// </summary>
        private void DestroyOKRegenCommandProperty()
        {
            // Clears OKRegenCommand in the usual flag, clear, notify, dispose order. Running it
            // twice disposes nothing the second time, because the field is already null.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_OKRegenCommand;
            this.m_OKRegenCommand = null;
            this.RaisePropertyChanged("OKRegenCommand");
            global::System.IDisposable disposableOldOKRegenCommand = (old as global::System.IDisposable);
            if ((disposableOldOKRegenCommand != null))
            {
                disposableOldOKRegenCommand.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the value SetTrimmedSurfaceOptionCommand property.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("SetTrimmedSurfaceOptionCommand")]
        public global::System.Windows.Input.ICommand SetTrimmedSurfaceOptionCommand
        {
            get
            {
                return this.m_SetTrimmedSurfaceOptionCommand;
            }
        }
        /// <summary>
        /// Destroys the SetTrimmedSurfaceOptionCommand property.
        /// </summary>
        private void DestroySetTrimmedSurfaceOptionCommandProperty()
        {
            // Tears down only the command behind SetTrimmedSurfaceOptionCommand. The
            // TrimmedSurfaceOption value model has its own destroyer and is not touched here.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_SetTrimmedSurfaceOptionCommand;
            this.m_SetTrimmedSurfaceOptionCommand = null;
            this.RaisePropertyChanged("SetTrimmedSurfaceOptionCommand");
            global::System.IDisposable disposableOldSetTrimmedSurfaceOptionCommand = (old as global::System.IDisposable);
            if ((disposableOldSetTrimmedSurfaceOptionCommand != null))
            {
                disposableOldSetTrimmedSurfaceOptionCommand.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the value RemoveTargetBodyCommand property.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("RemoveTargetBodyCommand")]
        public global::System.Windows.Input.ICommand RemoveTargetBodyCommand
        {
            get
            {
                return this.m_RemoveTargetBodyCommand;
            }
        }
        /// <summary>
        /// Destroys the RemoveTargetBodyCommand property.
        /// </summary>
        private void DestroyRemoveTargetBodyCommandProperty()
        {
            // RemoveTargetBodyCommand teardown. The string passed to RaisePropertyChanged must
            // match the property name for bindings to refresh.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_RemoveTargetBodyCommand;
            this.m_RemoveTargetBodyCommand = null;
            this.RaisePropertyChanged("RemoveTargetBodyCommand");
            global::System.IDisposable disposableOldRemoveTargetBodyCommand = (old as global::System.IDisposable);
            if ((disposableOldRemoveTargetBodyCommand != null))
            {
                disposableOldRemoveTargetBodyCommand.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the value ReverseTargetBodyCommand property.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("ReverseTargetBodyCommand")]
        public global::System.Windows.Input.ICommand ReverseTargetBodyCommand
        {
            get
            {
                return this.m_ReverseTargetBodyCommand;
            }
        }
        /// <summary>
        /// Destroys the ReverseTargetBodyCommand property.
        /// </summary>
        private void DestroyReverseTargetBodyCommandProperty()
        {
            // ReverseTargetBodyCommand teardown. The old command is disposed only after listeners
            // have been told the property is now null.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_ReverseTargetBodyCommand;
            this.m_ReverseTargetBodyCommand = null;
            this.RaisePropertyChanged("ReverseTargetBodyCommand");
            global::System.IDisposable disposableOldReverseTargetBodyCommand = (old as global::System.IDisposable);
            if ((disposableOldReverseTargetBodyCommand != null))
            {
                disposableOldReverseTargetBodyCommand.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the value AddSelectionCommand property.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("AddSelectionCommand")]
        public global::System.Windows.Input.ICommand AddSelectionCommand
        {
            get
            {
                return this.m_AddSelectionCommand;
            }
        }
        /// <summary>
        /// Destroys the AddSelectionCommand property.
        /// </summary>
        private void DestroyAddSelectionCommandProperty()
        {
            // AddSelectionCommand teardown in the standard order.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_AddSelectionCommand;
            this.m_AddSelectionCommand = null;
            this.RaisePropertyChanged("AddSelectionCommand");
            global::System.IDisposable disposableOldAddSelectionCommand = (old as global::System.IDisposable);
            if ((disposableOldAddSelectionCommand != null))
            {
                disposableOldAddSelectionCommand.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the value ReselectAllCommand property.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("ReselectAllCommand")]
        public global::System.Windows.Input.ICommand ReselectAllCommand
        {
            get
            {
                return this.m_ReselectAllCommand;
            }
        }
        /// <summary>
        /// Destroys the ReselectAllCommand property.
        /// </summary>
        private void DestroyReselectAllCommandProperty()
        {
            // ReselectAllCommand teardown. If the old command's Dispose throws, the field is
            // already null and the notification already sent.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_ReselectAllCommand;
            this.m_ReselectAllCommand = null;
            this.RaisePropertyChanged("ReselectAllCommand");
            global::System.IDisposable disposableOldReselectAllCommand = (old as global::System.IDisposable);
            if ((disposableOldReselectAllCommand != null))
            {
                disposableOldReselectAllCommand.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the value ReverseAllCommand property.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("ReverseAllCommand")]
        public global::System.Windows.Input.ICommand ReverseAllCommand
        {
            get
            {
                return this.m_ReverseAllCommand;
            }
        }
        /// <summary>
        /// Destroys the ReverseAllCommand property.
        /// </summary>
        private void DestroyReverseAllCommandProperty()
        {
            // ReverseAllCommand teardown in the standard order.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_ReverseAllCommand;
            this.m_ReverseAllCommand = null;
            this.RaisePropertyChanged("ReverseAllCommand");
            global::System.IDisposable disposableOldReverseAllCommand = (old as global::System.IDisposable);
            if ((disposableOldReverseAllCommand != null))
            {
                disposableOldReverseAllCommand.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the value SelectSurfaceCommand property.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("SelectSurfaceCommand")]
        public global::System.Windows.Input.ICommand SelectSurfaceCommand
        {
            get
            {
                return this.m_SelectSurfaceCommand;
            }
        }
        /// <summary>
        /// Destroys the SelectSurfaceCommand property.
        /// </summary>
        private void DestroySelectSurfaceCommandProperty()
        {
            // SelectSurfaceCommand teardown. It is separate from SurfaceName, which is a string
            // view model with its own destroyer.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_SelectSurfaceCommand;
            this.m_SelectSurfaceCommand = null;
            this.RaisePropertyChanged("SelectSurfaceCommand");
            global::System.IDisposable disposableOldSelectSurfaceCommand = (old as global::System.IDisposable);
            if ((disposableOldSelectSurfaceCommand != null))
            {
                disposableOldSelectSurfaceCommand.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the value SurfaceNameGotFocusCommand property.
        /// Command for surface name control when focus is received.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("SurfaceNameGotFocusCommand")]
        public global::System.Windows.Input.ICommand SurfaceNameGotFocusCommand
        {
            get
            {
                return this.m_SurfaceNameGotFocusCommand;
            }
        }
        /// <summary>
        /// Destroys the SurfaceNameGotFocusCommand property.
        /// Command for surface name control when focus is received.
        /// </summary>
        private void DestroySurfaceNameGotFocusCommandProperty()
        {
            // Focus-received command for the surface name control, cleared and disposed like the
            // other commands.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_SurfaceNameGotFocusCommand;
            this.m_SurfaceNameGotFocusCommand = null;
            this.RaisePropertyChanged("SurfaceNameGotFocusCommand");
            global::System.IDisposable disposableOldSurfaceNameGotFocusCommand = (old as global::System.IDisposable);
            if ((disposableOldSurfaceNameGotFocusCommand != null))
            {
                disposableOldSurfaceNameGotFocusCommand.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the value SurfaceNameLostFocusCommand property.
        /// Command for surface name control when focus is lost.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("SurfaceNameLostFocusCommand")]
        public global::System.Windows.Input.ICommand SurfaceNameLostFocusCommand
        {
            get
            {
                return this.m_SurfaceNameLostFocusCommand;
            }
        }
        /// <summary>
        /// Destroys the SurfaceNameLostFocusCommand property.
        /// Command for surface name control when focus is lost.
        /// </summary>
        private void DestroySurfaceNameLostFocusCommandProperty()
        {
            // Focus-lost counterpart of DestroySurfaceNameGotFocusCommandProperty. The two touch
            // different fields, so they can run in either order.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_SurfaceNameLostFocusCommand;
            this.m_SurfaceNameLostFocusCommand = null;
            this.RaisePropertyChanged("SurfaceNameLostFocusCommand");
            global::System.IDisposable disposableOldSurfaceNameLostFocusCommand = (old as global::System.IDisposable);
            if ((disposableOldSurfaceNameLostFocusCommand != null))
            {
                disposableOldSurfaceNameLostFocusCommand.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the value ListGotFocusCommand property.
        /// Command for when list view gets focus.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("ListGotFocusCommand")]
        public global::System.Windows.Input.ICommand ListGotFocusCommand
        {
            get
            {
                return this.m_ListGotFocusCommand;
            }
        }
        /// <summary>
        /// Destroys the ListGotFocusCommand property.
        /// Command for when list view gets focus.
        /// </summary>
        private void DestroyListGotFocusCommandProperty()
        {
            // Teardown of the command for the list gaining focus, in the standard order.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_ListGotFocusCommand;
            this.m_ListGotFocusCommand = null;
            this.RaisePropertyChanged("ListGotFocusCommand");
            global::System.IDisposable disposableOldListGotFocusCommand = (old as global::System.IDisposable);
            if ((disposableOldListGotFocusCommand != null))
            {
                disposableOldListGotFocusCommand.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the value ListLostFocusCommand property.
        /// Command for when list view loses focus.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("ListLostFocusCommand")]
        public global::System.Windows.Input.ICommand ListLostFocusCommand
        {
            get
            {
                return this.m_ListLostFocusCommand;
            }
        }
        /// <summary>
        /// Destroys the ListLostFocusCommand property.
        /// Command for when list view loses focus.
        /// </summary>
        private void DestroyListLostFocusCommandProperty()
        {
            // Teardown of the command for the list losing focus. The closing KeepAlive keeps this
            // instance reachable through the Dispose call above it.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand old = this.m_ListLostFocusCommand;
            this.m_ListLostFocusCommand = null;
            this.RaisePropertyChanged("ListLostFocusCommand");
            global::System.IDisposable disposableOldListLostFocusCommand = (old as global::System.IDisposable);
            if ((disposableOldListLostFocusCommand != null))
            {
                disposableOldListLostFocusCommand.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Destroys the Preview property.
        /// </summary>
        private void DestroyPreviewProperty()
        {
            // Value-model destroyers follow the same order as the command ones but call Dispose
            // directly, since the field type is disposable. A null field skips the call.
            this.m_InPropertyDestroyer = true;
            global::ManagedUI.Interop.EditableBoolViewModel old = this.m_Preview;
            this.m_Preview = null;
            // Raised under the name Preview, so listeners bound to that property name are
            // notified.
            this.RaisePropertyChanged("Preview");
            if ((old != null))
            {
                old.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Destroys the SplitSolid property.
        /// </summary>
        private void DestroySplitSolidProperty()
        {
            // Same pattern for the SplitSolid bool view model.
            this.m_InPropertyDestroyer = true;
            global::ManagedUI.Interop.EditableBoolViewModel old = this.m_SplitSolid;
            this.m_SplitSolid = null;
            this.RaisePropertyChanged("SplitSolid");
            if ((old != null))
            {
                old.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Destroys the TrimmedSurfaceOption property.
        /// </summary>
        private void DestroyTrimmedSurfaceOptionProperty()
        {
            // Disposes the int view model after notifying. Afterwards the TrimmedSurfaceOption
            // getter returns null.
            this.m_InPropertyDestroyer = true;
            global::ManagedUI.Interop.EditableIntViewModel old = this.m_TrimmedSurfaceOption;
            this.m_TrimmedSurfaceOption = null;
            this.RaisePropertyChanged("TrimmedSurfaceOption");
            if ((old != null))
            {
                old.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Destroys the Name property.
        /// </summary>
        private void DestroyNameProperty()
        {
            // Teardown of the Name string view model. The notification uses the property name
            // Name.
            this.m_InPropertyDestroyer = true;
            global::ManagedUI.Interop.EditableStringViewModel old = this.m_Name;
            this.m_Name = null;
            this.RaisePropertyChanged("Name");
            if ((old != null))
            {
                old.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Destroys the SurfaceName property.
        /// </summary>
        private void DestroySurfaceNameProperty()
        {
            // Teardown of the SurfaceName string view model, in the standard order.
            this.m_InPropertyDestroyer = true;
            global::ManagedUI.Interop.EditableStringViewModel old = this.m_SurfaceName;
            this.m_SurfaceName = null;
            this.RaisePropertyChanged("SurfaceName");
            if ((old != null))
            {
                old.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Destroys the DoNotCreateModelHistory property.
        /// </summary>
        private void DestroyDoNotCreateModelHistoryProperty()
        {
            // Teardown of the DoNotCreateModelHistory bool view model, in the standard order.
            this.m_InPropertyDestroyer = true;
            global::ManagedUI.Interop.EditableBoolViewModel old = this.m_DoNotCreateModelHistory;
            this.m_DoNotCreateModelHistory = null;
            this.RaisePropertyChanged("DoNotCreateModelHistory");
            if ((old != null))
            {
                old.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets the value SolidEntityReferences property.
        /// </summary>
        public SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get
            {
                // Returns the collection field as is; callers get null after
                // DestroySolidEntityReferencesProperty.
                return this.m_SolidEntityReferences;
            }
        }
        /// <summary>
        /// Destroys the SolidEntityReferences property.
        /// </summary>
        private void DestroySolidEntityReferencesProperty()
        {
            // Disposes the whole collection object after clearing and notifying. Any cleanup of
            // its items is left to the collection's own Dispose.
            this.m_InPropertyDestroyer = true;
            SolidEntityReferenceViewModelCollection old = this.m_SolidEntityReferences;
            this.m_SolidEntityReferences = null;
            this.RaisePropertyChanged("SolidEntityReferences");
            if ((old != null))
            {
                old.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        #endregion
        #region Commands and Utilities
        /// <summary>
        /// Sets the trimmed surface option through the public getter. For example, a call with 2
        /// sets TrimmedSurfaceOption.Value to 2.
        /// </summary>
        private void OnSetTrimmedSurfaceOptionCommand(int value)
        {
            // Dereferences the getter's result, so a call after
            // DestroyTrimmedSurfaceOptionProperty throws NullReferenceException.
            this.TrimmedSurfaceOption.Value = value;
            // Keeps this instance reachable until the value has been written.
            global::System.GC.KeepAlive(this);
        }
        #endregion
    }
}

#pragma warning restore CS1591
