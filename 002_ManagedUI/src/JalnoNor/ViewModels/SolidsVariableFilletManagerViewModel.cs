/*
 * Holds the state of a variable fillet dialog: sixteen command fields, editable preview, name,
 * radius, tangency and history settings, a collection of solid entity references and an integer
 * flow type. Each command and editable field has a destroyer that clears the field, raises
 * PropertyChanged under the matching name and then disposes the old object. Commands are disposed
 * only when they implement IDisposable, while the editable view models are disposed directly.
 * OnSetFlowTypeCommand writes FlowType, whose setter notifies on every write. Dispose(true) marks
 * this class disposed and forwards through CommandDialogViewModel4 to the base teardown.
 */
namespace JalnoNor.ViewModels
{
    using System;
    using ManagedUI.Interop;
    using global::System.ComponentModel;
    using global::System.Runtime.ExceptionServices;
    using global::System.Runtime.InteropServices;
    using global::System.Windows.Input;

    /// <summary>
    /// MVVM view model for the Solids Variable Fillet operation.
    /// </summary>
    public partial class SolidsVariableFilletManagerViewModel : JalnoNor.ViewModels.CommandDialogViewModel4
    {
        /// <summary>
        /// Separate from CommandDialogViewModel4's private flag of the same name; each class sets
        /// its own during its Dispose(true).
        /// </summary>
        bool m_IsDisposed;

        /// <summary>
        /// The command invoked to update the preview.
        /// </summary>
        ICommand m_PreviewCommand;
        /// <summary>
        /// Each backs a read-only property of the same name without the m_ prefix and is cleared by
        /// its own destroyer.
        /// </summary>
        ICommand m_OKNewCommand;
        ICommand m_OKRegenCommand;
        ICommand m_SetFlowTypeCommand;
        ICommand m_DeleteSolidEntityCommand;
        ICommand m_AddSelectionCommand;
        ICommand m_ReselectAllCommand;
        ICommand m_ListGotFocusCommand;
        ICommand m_ListLostFocusCommand;
        ICommand m_MidpointCommand;
        ICommand m_DynamicCommand;
        ICommand m_PositionCommand;
        ICommand m_RemoveVertexCommand;
        ICommand m_SetAllCommand;
        ICommand m_CycleCommand;
        ICommand m_RadiusCommand;

        /// <summary>
        /// The preview boolean.
        /// </summary>
        EditableBoolViewModel m_Preview;
        /// <summary>
        /// The name for naming the operation.
        /// </summary>
        EditableStringViewModel m_Name;
        /// <summary>
        /// The radius of the fillet.
        /// </summary>
        EditableDoubleViewModel m_Radius;
        /// <summary>
        /// Flag denoting the fillet is propagated along tangencies.
        /// </summary>
        EditableBoolViewModel m_PropagateAlongTangencies;
        /// <summary>
        /// Flag denoting no history should be created in the model.
        /// </summary>
        EditableBoolViewModel m_DoNotCreateModelHistory;
        /// <summary>
        /// Collective of selected solid references.
        /// </summary>
        SolidEntityReferenceViewModelCollection m_SolidEntityReferences;

        /// <summary>
        /// Preview command.
        /// </summary>
        [DisplayName("PreviewCommand")]
        public System.Windows.Input.ICommand PreviewCommand
        {
            get
            {
                // Returns null after DestroyPreviewCommandProperty has run.
                return this.m_PreviewCommand;
            }
        }
        void DestroyPreviewCommandProperty()
        {
            // Uses the protected flag from the base chain; it stays true once set.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_PreviewCommand;
            // Clearing before the notification means a listener that reads PreviewCommand during
            // the event sees null.
            this.m_PreviewCommand = null;
            this.RaisePropertyChanged("PreviewCommand");
            // Disposing after the event means handlers still run while the old command is usable.
            using (model as global::System.IDisposable)
            {
            }
        }

        [DisplayName("OKNewCommand")]
        public System.Windows.Input.ICommand OKNewCommand
        {
            get
            {
                return this.m_OKNewCommand;
            }
        }
        void DestroyOKNewCommandProperty()
        {
            // The flag is set before anything else, so it is already true while handlers of the
            // OKNewCommand notification run.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_OKNewCommand;
            this.m_OKNewCommand = null;
            // The string matches the DisplayName on OKNewCommand, so bindings by property name see
            // the change.
            this.RaisePropertyChanged("OKNewCommand");
            using (model as global::System.IDisposable)
            {
            }
        }

        [DisplayName("OKRegenCommand")]
        public System.Windows.Input.ICommand OKRegenCommand
        {
            get
            {
                return this.m_OKRegenCommand;
            }
        }
        void DestroyOKRegenCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_OKRegenCommand;
            this.m_OKRegenCommand = null;
            this.RaisePropertyChanged("OKRegenCommand");
            // When the old command is not IDisposable, the as cast gives null and the empty using
            // block does nothing; a null field behaves the same way.
            using (model as global::System.IDisposable)
            {
            }
        }
		
        [DisplayName("SetFlowTypeCommand")]
        public System.Windows.Input.ICommand SetFlowTypeCommand
        {
            get
            {
                return this.m_SetFlowTypeCommand;
            }
        }
        void DestroySetFlowTypeCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_SetFlowTypeCommand;
            this.m_SetFlowTypeCommand = null;
            // Notifies SetFlowTypeCommand only; FlowType itself is left unchanged.
            this.RaisePropertyChanged("SetFlowTypeCommand");
            using (model as global::System.IDisposable)
            {
            }
        }

        [DisplayName("DeleteSolidEntityCommand")]
        public System.Windows.Input.ICommand DeleteSolidEntityCommand
        {
            get
            {
                return this.m_DeleteSolidEntityCommand;
            }
        }
        void DestroyDeleteSolidEntityCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_DeleteSolidEntityCommand;
            this.m_DeleteSolidEntityCommand = null;
            this.RaisePropertyChanged("DeleteSolidEntityCommand");
            // Same order as the other command destroyers: take the old value, clear, notify,
            // dispose.
            using (model as global::System.IDisposable) { }
        }

        [DisplayName("AddSelectionCommand")]
        public System.Windows.Input.ICommand AddSelectionCommand
        {
            get
            {
                return this.m_AddSelectionCommand;
            }
        }
        void DestroyAddSelectionCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            // Holding the old command in a local lets it be disposed after the field is already
            // null.
            global::System.Windows.Input.ICommand model = this.m_AddSelectionCommand;
            this.m_AddSelectionCommand = null;
            this.RaisePropertyChanged("AddSelectionCommand");
            using (model as global::System.IDisposable) { }
        }

        [DisplayName("ReselectAllCommand")]
        public System.Windows.Input.ICommand ReselectAllCommand
        {
            get
            {
                return this.m_ReselectAllCommand;
            }
        }
        void DestroyReselectAllCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_ReselectAllCommand;
            this.m_ReselectAllCommand = null;
            this.RaisePropertyChanged("ReselectAllCommand");
            // A second call raises the notification again but finds null and disposes nothing.
            using (model as global::System.IDisposable) { }
        }

        [DisplayName("ListGotFocusCommand")]
        public System.Windows.Input.ICommand ListGotFocusCommand
        {
            get
            {
                return this.m_ListGotFocusCommand;
            }
        }
        void DestroyListGotFocusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_ListGotFocusCommand;
            this.m_ListGotFocusCommand = null;
            this.RaisePropertyChanged("ListGotFocusCommand");
            // ListGotFocusCommand and ListLostFocusCommand are torn down independently; destroying
            // one leaves the other in place.
            using (model as global::System.IDisposable) { }
        }

        [DisplayName("ListLostFocusCommand")]
        public System.Windows.Input.ICommand ListLostFocusCommand
        {
            get
            {
                return this.m_ListLostFocusCommand;
            }
        }
        void DestroyListLostFocusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_ListLostFocusCommand;
            this.m_ListLostFocusCommand = null;
            this.RaisePropertyChanged("ListLostFocusCommand");
            using (model as global::System.IDisposable) { }
        }

        [DisplayName("MidpointCommand")]
        public System.Windows.Input.ICommand MidpointCommand
        {
            get
            {
                return this.m_MidpointCommand;
            }
        }
        void DestroyMidpointCommandProperty()
        {
            // MidpointCommand, DynamicCommand and PositionCommand each have their own field and
            // destroyer; none touches the others.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_MidpointCommand;
            this.m_MidpointCommand = null;
            this.RaisePropertyChanged("MidpointCommand");
            using (model as global::System.IDisposable) { }
        }
        [DisplayName("DynamicCommand")]
        public System.Windows.Input.ICommand DynamicCommand
        {
            get
            {
                return this.m_DynamicCommand;
            }
        }
        void DestroyDynamicCommandProperty()
        {
            // Clears DynamicCommand even when it is already null; the notification is still
            // raised.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_DynamicCommand;
            this.m_DynamicCommand = null;
            this.RaisePropertyChanged("DynamicCommand");
            using (model as global::System.IDisposable) { }
        }

        [DisplayName("PositionCommand")]
        public System.Windows.Input.ICommand PositionCommand
        {
            get
            {
                return this.m_PositionCommand;
            }
        }
        void DestroyPositionCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_PositionCommand;
            this.m_PositionCommand = null;
            this.RaisePropertyChanged("PositionCommand");
            using (model as global::System.IDisposable) { }
        }

        [DisplayName("RemoveVertexCommand")]
        public System.Windows.Input.ICommand RemoveVertexCommand
        {
            get
            {
                return this.m_RemoveVertexCommand;
            }
        }
        void DestroyRemoveVertexCommandProperty()
        {
            // The old RemoveVertexCommand is kept only in this local between clearing and
            // disposing.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_RemoveVertexCommand;
            this.m_RemoveVertexCommand = null;
            this.RaisePropertyChanged("RemoveVertexCommand");
            using (model as global::System.IDisposable) { }
        }

        [DisplayName("SetAllCommand")]
        public System.Windows.Input.ICommand SetAllCommand
        {
            get
            {
                return this.m_SetAllCommand;
            }
        }
        void DestroySetAllCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_SetAllCommand;
            this.m_SetAllCommand = null;
            // Handlers for SetAllCommand run before the old command is disposed.
            this.RaisePropertyChanged("SetAllCommand");
            using (model as global::System.IDisposable) { }
        }

        [DisplayName("CycleCommand")]
        public System.Windows.Input.ICommand CycleCommand
        {
            get
            {
                return this.m_CycleCommand;
            }
        }
        void DestroyCycleCommandProperty()
        {
            // If RaisePropertyChanged throws, the old CycleCommand is not disposed, because
            // disposal follows the notification with no finally.
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_CycleCommand;
            this.m_CycleCommand = null;
            this.RaisePropertyChanged("CycleCommand");
            using (model as global::System.IDisposable) { }
        }
        [DisplayName("RadiusCommand")]
        public System.Windows.Input.ICommand RadiusCommand
        {
            get
            {
                return this.m_RadiusCommand;
            }
        }
        void DestroyRadiusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand model = this.m_RadiusCommand;
            this.m_RadiusCommand = null;
            this.RaisePropertyChanged("RadiusCommand");
            using (model as global::System.IDisposable) { }
        }

        #region Public Properties

        void DestroyPreviewProperty()
        {
            // Editable view models are disposed directly after a null check instead of through an
            // as cast.
            this.m_InPropertyDestroyer = true;
            global::ManagedUI.Interop.EditableBoolViewModel model = this.m_Preview;
            this.m_Preview = null;
            // Listeners get the name Preview with m_Preview already null.
            this.RaisePropertyChanged("Preview");
            if (model != null)
            {
                // Runs only when the field held a view model; an empty field skips disposal.
                model.Dispose();
            }
        }


        void DestroyNameProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::ManagedUI.Interop.EditableStringViewModel model = this.m_Name;
            this.m_Name = null;
            this.RaisePropertyChanged("Name");
            if (model != null)
            {
                // m_Name is already null here, so the disposed string view model is no longer
                // reachable through this object.
                model.Dispose();
            }
        }

        void DestroyRadiusProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::ManagedUI.Interop.EditableDoubleViewModel model = this.m_Radius;
            this.m_Radius = null;
            // Raises Radius, not RadiusCommand; the two destroyers target separate fields.
            this.RaisePropertyChanged("Radius");
            if (model != null)
            {
                model.Dispose();
            }
        }

        void DestroyPropagateAlongTangenciesProperty()
        {
            this.m_InPropertyDestroyer = true;
            // PropagateAlongTangencies and DoNotCreateModelHistory are both EditableBoolViewModel,
            // like Preview, but each has its own field and destroyer.
            global::ManagedUI.Interop.EditableBoolViewModel model = this.m_PropagateAlongTangencies;
            this.m_PropagateAlongTangencies = null;
            this.RaisePropertyChanged("PropagateAlongTangencies");
            if (model != null)
            {
                model.Dispose();
            }
        }
        
        void DestroyDoNotCreateModelHistoryProperty()
        {
            this.m_InPropertyDestroyer = true;
            // Reads the field once into a local, so the object disposed is the one that was there
            // before clearing.
            global::ManagedUI.Interop.EditableBoolViewModel model = this.m_DoNotCreateModelHistory;
            this.m_DoNotCreateModelHistory = null;
            // Same take, clear, notify, dispose order as DestroyPreviewProperty.
            this.RaisePropertyChanged("DoNotCreateModelHistory");
            if (model != null)
            {
                model.Dispose();
            }
        }

        /// <summary>
        /// Collection of solid reference view models.
        /// </summary>
        public global::JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get
            {
                // Returns the collection itself, not a copy, and null once
                // DestroySolidEntityReferencesProperty has run.
                return this.m_SolidEntityReferences;
            }
        }
        void DestroySolidEntityReferencesProperty()
        {
            this.m_InPropertyDestroyer = true;
            global::JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection model = this.m_SolidEntityReferences;
            this.m_SolidEntityReferences = null;
            this.RaisePropertyChanged("SolidEntityReferences");
            if (model != null)
            {
                // The collection is disposed only after listeners were told that
                // SolidEntityReferences changed, so they can let go of it first.
                model.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Implementation of the set flow type command method (does the work).
        /// </summary>
        void OnSetFlowTypeCommand(int value)
        {
            // Goes through the FlowType setter, so PropertyChanged for FlowType fires even when
            // value equals the current one; setting 2 twice notifies twice.
            this.FlowType = value;
        }

        [HandleProcessCorruptedStateExceptions]
        override protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Sets only this class's flag; the base call in finally runs on every
                // Dispose(true), first or not.
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Reaches CommandDialogViewModel4.Dispose(true), which sets its own flag and
                    // forwards to its base.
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
                    // CommandDialogViewModel4 forwards false to its base the same way.
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Holds 0 until something writes FlowType.
        /// </summary>
        private int m_FlowType;

        public int FlowType
        {
            get { return m_FlowType; }
            set
            {
                // No equality check: the value is stored and the event raised on every write.
                m_FlowType = value;
                RaisePropertyChanged("FlowType");
            }
        }
    }
}
