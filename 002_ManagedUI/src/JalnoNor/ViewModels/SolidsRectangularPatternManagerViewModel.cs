/*
 * Holds the bindable state of a rectangular-pattern dialog for solids: sixteen ICommand
 * properties, Editable* view models for name, preview, history and two pattern directions
 * (instances, distance, angle, reverse flags), two reference collections, and an integer
 * OperationType. Every command, Editable* and collection field has a private destroyer that
 * follows one order: set the base's m_InPropertyDestroyer flag, null the field, raise
 * PropertyChanged with the property name, dispose the old value, then keep this alive. The
 * destroyers run at disposal when registered with the base's RegisterPropertyDestroyer, whose list
 * DestroyViewModel clears and invokes in Dispose(true). This class's own Dispose only records the
 * call and defers to the base.
 */
namespace JalnoNor.ViewModels
{
    public partial class SolidsRectangularPatternManagerViewModel : OkCancelHelpViewModel2
    {
        /// <summary>
        /// Private disposal flag for this class. It is set in Dispose(true) and not read elsewhere
        /// in this part of the class.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Backing field for PreviewCommand. The getter returns whatever is stored here, including
        /// null after DestroyPreviewCommandProperty.
        /// </summary>
        private System.Windows.Input.ICommand m_PreviewCommand;
        [System.ComponentModel.DisplayName("PreviewCommand")]
        public System.Windows.Input.ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
        }
        
        /// <summary>
        /// Template for every destroyer in this class. The order of steps matters, because
        /// listeners must see the property change before the old object is torn down.
        /// </summary>
        private void DestroyPreviewCommandProperty()
        {
            // Flags in the base class that teardown is under way before any notification fires.
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_PreviewCommand;
            // Nulling first means a binding that re-reads PreviewCommand inside the
            // PropertyChanged callback sees null, not an object that is about to be disposed.
            m_PreviewCommand = null;
            RaisePropertyChanged("PreviewCommand");
            // ICommand is not IDisposable, so the as-cast yields null for commands that do not
            // implement it, and the ?. call then skips disposal.
            System.IDisposable oldValueDisposable = oldValue as System.IDisposable;
            oldValueDisposable?.Dispose();
            // Keeps this view model reachable until the end of the method, so the runtime cannot
            // finalize it while the old command is being disposed.
            System.GC.KeepAlive(this);
        }
        
        private System.Windows.Input.ICommand m_OKNewCommand;
        [System.ComponentModel.DisplayName("OKNewCommand")]
        public System.Windows.Input.ICommand OKNewCommand
        {
            get
            {
                return m_OKNewCommand;
            }
        }
        
        /// <summary>
        /// Clears OKNewCommand with the same order. On a second call the field is already null, so
        /// listeners get another notification but nothing is disposed.
        /// </summary>
        private void DestroyOKNewCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_OKNewCommand;
            m_OKNewCommand = null;
            RaisePropertyChanged("OKNewCommand");
            System.IDisposable oldValueDisposable = oldValue as System.IDisposable;
            oldValueDisposable?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private System.Windows.Input.ICommand m_OKRegenCommand;
        [System.ComponentModel.DisplayName("OKRegenCommand")]
        public System.Windows.Input.ICommand OKRegenCommand
        {
            get
            {
                return m_OKRegenCommand;
            }
        }
        
        /// <summary>
        /// Same sequence for OKRegenCommand. Disposal happens after notification, so handlers for
        /// OKRegenCommand never see the disposed object through the getter.
        /// </summary>
        private void DestroyOKRegenCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_OKRegenCommand;
            m_OKRegenCommand = null;
            RaisePropertyChanged("OKRegenCommand");
            System.IDisposable oldValueDisposable = oldValue as System.IDisposable;
            oldValueDisposable?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Backing field for SetPatternTypeCommand. OnSetPatternTypeCommand below is the int
        /// handler whose argument becomes OperationType.
        /// </summary>
        private System.Windows.Input.ICommand m_SetPatternTypeCommand;
        [System.ComponentModel.DisplayName("SetPatternTypeCommand")]
        public System.Windows.Input.ICommand SetPatternTypeCommand
        {
            get
            {
                return m_SetPatternTypeCommand;
            }
        }
        
        /// <summary>
        /// Teardown for SetPatternTypeCommand. Clearing it does not reset OperationType, which
        /// keeps its last value.
        /// </summary>
        private void DestroySetPatternTypeCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_SetPatternTypeCommand;
            m_SetPatternTypeCommand = null;
            RaisePropertyChanged("SetPatternTypeCommand");
            System.IDisposable oldValueDisposable = oldValue as System.IDisposable;
            oldValueDisposable?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private System.Windows.Input.ICommand m_SelectSolidBodyCommand;
        [System.ComponentModel.DisplayName("SelectSolidBodyCommand")]
        public System.Windows.Input.ICommand SelectSolidBodyCommand
        {
            get
            {
                return m_SelectSolidBodyCommand;
            }
        }
        
        /// <summary>
        /// Same clear, notify, dispose sequence for SelectSolidBodyCommand.
        /// </summary>
        private void DestroySelectSolidBodyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_SelectSolidBodyCommand;
            m_SelectSolidBodyCommand = null;
            RaisePropertyChanged("SelectSolidBodyCommand");
            System.IDisposable oldValueDisposable = oldValue as System.IDisposable;
            oldValueDisposable?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private System.Windows.Input.ICommand m_TargetBodyNameGotFocusCommand;
        [System.ComponentModel.DisplayName("TargetBodyNameGotFocusCommand")]
        public System.Windows.Input.ICommand TargetBodyNameGotFocusCommand
        {
            get
            {
                return m_TargetBodyNameGotFocusCommand;
            }
        }
        
        /// <summary>
        /// Clears the command paired with TargetBodyNameGotFocusCommand. Its LostFocus counterpart
        /// has a separate destroyer, so each must be registered to be run.
        /// </summary>
        private void DestroyTargetBodyNameGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_TargetBodyNameGotFocusCommand;
            m_TargetBodyNameGotFocusCommand = null;
            RaisePropertyChanged("TargetBodyNameGotFocusCommand");
            System.IDisposable oldValueDisposable = oldValue as System.IDisposable;
            oldValueDisposable?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private System.Windows.Input.ICommand m_TargetBodyNameLostFocusCommand;
        [System.ComponentModel.DisplayName("TargetBodyNameLostFocusCommand")]
        public System.Windows.Input.ICommand TargetBodyNameLostFocusCommand
        {
            get
            {
                return m_TargetBodyNameLostFocusCommand;
            }
        }
        
        /// <summary>
        /// Same sequence for TargetBodyNameLostFocusCommand, independent of the GotFocus destroyer
        /// above.
        /// </summary>
        private void DestroyTargetBodyNameLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_TargetBodyNameLostFocusCommand;
            m_TargetBodyNameLostFocusCommand = null;
            RaisePropertyChanged("TargetBodyNameLostFocusCommand");
            System.IDisposable oldValueDisposable = oldValue as System.IDisposable;
            oldValueDisposable?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private System.Windows.Input.ICommand m_AddSelectionCommand;
        [System.ComponentModel.DisplayName("AddSelectionCommand")]
        public System.Windows.Input.ICommand AddSelectionCommand
        {
            get
            {
                return m_AddSelectionCommand;
            }
        }
        
        /// <summary>
        /// Teardown for AddSelectionCommand, disposing the old command only when it implements
        /// IDisposable.
        /// </summary>
        private void DestroyAddSelectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_AddSelectionCommand;
            m_AddSelectionCommand = null;
            RaisePropertyChanged("AddSelectionCommand");
            System.IDisposable oldValueDisposable = oldValue as System.IDisposable;
            oldValueDisposable?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private System.Windows.Input.ICommand m_MakeSelectionCommand;
        [System.ComponentModel.DisplayName("MakeSelectionCommand")]
        public System.Windows.Input.ICommand MakeSelectionCommand
        {
            get
            {
                return m_MakeSelectionCommand;
            }
        }
        
        /// <summary>
        /// Teardown for MakeSelectionCommand. Order: flag, null, notify "MakeSelectionCommand",
        /// dispose, keep alive.
        /// </summary>
        private void DestroyMakeSelectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_MakeSelectionCommand;
            m_MakeSelectionCommand = null;
            RaisePropertyChanged("MakeSelectionCommand");
            System.IDisposable oldValueDisposable = oldValue as System.IDisposable;
            oldValueDisposable?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private System.Windows.Input.ICommand m_DeleteEntityCommand;
        [System.ComponentModel.DisplayName("DeleteEntityCommand")]
        public System.Windows.Input.ICommand DeleteEntityCommand
        {
            get
            {
                return m_DeleteEntityCommand;
            }
        }
        
        /// <summary>
        /// Teardown for DeleteEntityCommand. It does not touch m_SolidEntityReferences, which has
        /// its own destroyer.
        /// </summary>
        private void DestroyDeleteEntityCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_DeleteEntityCommand;
            m_DeleteEntityCommand = null;
            RaisePropertyChanged("DeleteEntityCommand");
            System.IDisposable oldValueDisposable = oldValue as System.IDisposable;
            oldValueDisposable?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private System.Windows.Input.ICommand m_RemoveInstanceCommand;
        [System.ComponentModel.DisplayName("RemoveInstanceCommand")]
        public System.Windows.Input.ICommand RemoveInstanceCommand
        {
            get
            {
                return m_RemoveInstanceCommand;
            }
        }
        
        /// <summary>
        /// Teardown for RemoveInstanceCommand. m_SolidInstanceReferences is cleared separately by
        /// DestroySolidInstanceReferencesProperty.
        /// </summary>
        private void DestroyRemoveInstanceCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_RemoveInstanceCommand;
            m_RemoveInstanceCommand = null;
            RaisePropertyChanged("RemoveInstanceCommand");
            System.IDisposable oldValueDisposable = oldValue as System.IDisposable;
            oldValueDisposable?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private System.Windows.Input.ICommand m_ResetInstanceCommand;
        [System.ComponentModel.DisplayName("ResetInstanceCommand")]
        public System.Windows.Input.ICommand ResetInstanceCommand
        {
            get
            {
                return m_ResetInstanceCommand;
            }
        }
        
        /// <summary>
        /// Same clear, notify, dispose sequence for ResetInstanceCommand.
        /// </summary>
        private void DestroyResetInstanceCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_ResetInstanceCommand;
            m_ResetInstanceCommand = null;
            RaisePropertyChanged("ResetInstanceCommand");
            System.IDisposable oldValueDisposable = oldValue as System.IDisposable;
            oldValueDisposable?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private System.Windows.Input.ICommand m_ListGotFocusCommand;
        [System.ComponentModel.DisplayName("ListGotFocusCommand")]
        public System.Windows.Input.ICommand ListGotFocusCommand
        {
            get
            {
                return m_ListGotFocusCommand;
            }
        }
        
        /// <summary>
        /// ListGotFocusCommand and ListLostFocusCommand are torn down by separate destroyers with
        /// the same order.
        /// </summary>
        private void DestroyListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_ListGotFocusCommand;
            m_ListGotFocusCommand = null;
            RaisePropertyChanged("ListGotFocusCommand");
            System.IDisposable oldValueDisposable = oldValue as System.IDisposable;
            oldValueDisposable?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private System.Windows.Input.ICommand m_ListLostFocusCommand;
        [System.ComponentModel.DisplayName("ListLostFocusCommand")]
        public System.Windows.Input.ICommand ListLostFocusCommand
        {
            get
            {
                return m_ListLostFocusCommand;
            }
        }
        
        /// <summary>
        /// Same sequence for ListLostFocusCommand.
        /// </summary>
        private void DestroyListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_ListLostFocusCommand;
            m_ListLostFocusCommand = null;
            RaisePropertyChanged("ListLostFocusCommand");
            System.IDisposable oldValueDisposable = oldValue as System.IDisposable;
            oldValueDisposable?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private System.Windows.Input.ICommand m_ResultListGotFocusCommand;
        [System.ComponentModel.DisplayName("ResultListGotFocusCommand")]
        public System.Windows.Input.ICommand ResultListGotFocusCommand
        {
            get
            {
                return m_ResultListGotFocusCommand;
            }
        }
        
        /// <summary>
        /// ResultListGotFocusCommand teardown. It mirrors the List focus pair but uses its own
        /// property name in the notification.
        /// </summary>
        private void DestroyResultListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_ResultListGotFocusCommand;
            m_ResultListGotFocusCommand = null;
            RaisePropertyChanged("ResultListGotFocusCommand");
            System.IDisposable oldValueDisposable = oldValue as System.IDisposable;
            oldValueDisposable?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private System.Windows.Input.ICommand m_ResultListLostFocusCommand;
        [System.ComponentModel.DisplayName("ResultListLostFocusCommand")]
        public System.Windows.Input.ICommand ResultListLostFocusCommand
        {
            get
            {
                return m_ResultListLostFocusCommand;
            }
        }
        
        /// <summary>
        /// Last command destroyer. Same sequence for ResultListLostFocusCommand.
        /// </summary>
        private void DestroyResultListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_ResultListLostFocusCommand;
            m_ResultListLostFocusCommand = null;
            RaisePropertyChanged("ResultListLostFocusCommand");
            System.IDisposable oldValueDisposable = oldValue as System.IDisposable;
            oldValueDisposable?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// From here on, the fields hold Editable* view models rather than commands. Their
        /// destroyers call Dispose directly on the typed reference, with no IDisposable cast.
        /// </summary>
        private ManagedUI.Interop.EditableBoolViewModel m_Preview;
        
        private void DestroyPreviewProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_Preview;
            m_Preview = null;
            RaisePropertyChanged("Preview");
            // ?. skips the call when the field was already null. For example, a second run of this
            // destroyer raises "Preview" again but disposes nothing.
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private ManagedUI.Interop.EditableStringViewModel m_Name;
        
        /// <summary>
        /// Clears the editable Name value. The notification name "Name" must match the bound
        /// property name, or listeners will not refresh.
        /// </summary>
        private void DestroyNameProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableStringViewModel oldValue = m_Name;
            m_Name = null;
            RaisePropertyChanged("Name");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private ManagedUI.Interop.EditableBoolViewModel m_DoNotCreateModelHistory;
        
        /// <summary>
        /// Teardown for the editable bool DoNotCreateModelHistory, in the same flag, null, notify,
        /// dispose order.
        /// </summary>
        private void DestroyDoNotCreateModelHistoryProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_DoNotCreateModelHistory;
            m_DoNotCreateModelHistory = null;
            RaisePropertyChanged("DoNotCreateModelHistory");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private ManagedUI.Interop.EditableStringViewModel m_TargetBodyName;
        
        /// <summary>
        /// Teardown for TargetBodyName. The two TargetBodyName focus commands are cleared by their
        /// own destroyers, not here.
        /// </summary>
        private void DestroyTargetBodyNameProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableStringViewModel oldValue = m_TargetBodyName;
            m_TargetBodyName = null;
            RaisePropertyChanged("TargetBodyName");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// First of the direction-one values. Instances is an int view model, while distance and
        /// angle use double view models.
        /// </summary>
        private ManagedUI.Interop.EditableIntViewModel m_DirectionOneInstances;
        
        /// <summary>
        /// Disposes the old EditableIntViewModel only after listeners have been told
        /// DirectionOneInstances is now null.
        /// </summary>
        private void DestroyDirectionOneInstancesProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableIntViewModel oldValue = m_DirectionOneInstances;
            m_DirectionOneInstances = null;
            RaisePropertyChanged("DirectionOneInstances");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private ManagedUI.Interop.EditableDoubleViewModel m_DirectionOneDistance;
        
        /// <summary>
        /// Same order for DirectionOneDistance.
        /// </summary>
        private void DestroyDirectionOneDistanceProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel oldValue = m_DirectionOneDistance;
            m_DirectionOneDistance = null;
            RaisePropertyChanged("DirectionOneDistance");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private ManagedUI.Interop.EditableDoubleViewModel m_DirectionOneAngle;
        
        /// <summary>
        /// Same order for DirectionOneAngle.
        /// </summary>
        private void DestroyDirectionOneAngleProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel oldValue = m_DirectionOneAngle;
            m_DirectionOneAngle = null;
            RaisePropertyChanged("DirectionOneAngle");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private ManagedUI.Interop.EditableBoolViewModel m_DirectionOneReverse;
        
        /// <summary>
        /// Teardown for the DirectionOneReverse bool. DirectionOneReverseBoth is a separate field
        /// with its own destroyer.
        /// </summary>
        private void DestroyDirectionOneReverseProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_DirectionOneReverse;
            m_DirectionOneReverse = null;
            RaisePropertyChanged("DirectionOneReverse");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private ManagedUI.Interop.EditableBoolViewModel m_DirectionOneReverseBoth;
        
        /// <summary>
        /// Same order for DirectionOneReverseBoth.
        /// </summary>
        private void DestroyDirectionOneReverseBothProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_DirectionOneReverseBoth;
            m_DirectionOneReverseBoth = null;
            RaisePropertyChanged("DirectionOneReverseBoth");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Direction-two values mirror direction one, with RelativeToDirOne added as an extra bool.
        /// </summary>
        private ManagedUI.Interop.EditableIntViewModel m_DirectionTwoInstances;
        
        /// <summary>
        /// Same order for DirectionTwoInstances.
        /// </summary>
        private void DestroyDirectionTwoInstancesProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableIntViewModel oldValue = m_DirectionTwoInstances;
            m_DirectionTwoInstances = null;
            RaisePropertyChanged("DirectionTwoInstances");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private ManagedUI.Interop.EditableDoubleViewModel m_DirectionTwoDistance;
        
        /// <summary>
        /// Same order for DirectionTwoDistance.
        /// </summary>
        private void DestroyDirectionTwoDistanceProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel oldValue = m_DirectionTwoDistance;
            m_DirectionTwoDistance = null;
            RaisePropertyChanged("DirectionTwoDistance");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private ManagedUI.Interop.EditableDoubleViewModel m_DirectionTwoAngle;
        
        /// <summary>
        /// Same order for DirectionTwoAngle.
        /// </summary>
        private void DestroyDirectionTwoAngleProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableDoubleViewModel oldValue = m_DirectionTwoAngle;
            m_DirectionTwoAngle = null;
            RaisePropertyChanged("DirectionTwoAngle");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private ManagedUI.Interop.EditableBoolViewModel m_RelativeToDirOne;
        
        /// <summary>
        /// Teardown for RelativeToDirOne. It follows the same order as the direction fields around
        /// it.
        /// </summary>
        private void DestroyRelativeToDirOneProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_RelativeToDirOne;
            m_RelativeToDirOne = null;
            RaisePropertyChanged("RelativeToDirOne");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private ManagedUI.Interop.EditableBoolViewModel m_DirectionTwoReverse;
        
        /// <summary>
        /// Same order for DirectionTwoReverse.
        /// </summary>
        private void DestroyDirectionTwoReverseProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_DirectionTwoReverse;
            m_DirectionTwoReverse = null;
            RaisePropertyChanged("DirectionTwoReverse");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        private ManagedUI.Interop.EditableBoolViewModel m_DirectionTwoReverseBoth;
        
        /// <summary>
        /// Same order for DirectionTwoReverseBoth, the last editable value.
        /// </summary>
        private void DestroyDirectionTwoReverseBothProperty()
        {
            m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel oldValue = m_DirectionTwoReverseBoth;
            m_DirectionTwoReverseBoth = null;
            RaisePropertyChanged("DirectionTwoReverseBoth");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Wrapper collections for native instance and entity references. Each is disposed as a
        /// whole by its destroyer.
        /// </summary>
        private SolidInstanceReferenceViewModelCollection m_SolidInstanceReferences;
        public SolidInstanceReferenceViewModelCollection SolidInstanceReferences
        {
            get
            {
                return m_SolidInstanceReferences;
            }
        }
        
        /// <summary>
        /// The collection is nulled and announced before Dispose, so a bound list drops its
        /// reference before the collection is torn down.
        /// </summary>
        private void DestroySolidInstanceReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            SolidInstanceReferenceViewModelCollection oldValue = m_SolidInstanceReferences;
            m_SolidInstanceReferences = null;
            RaisePropertyChanged("SolidInstanceReferences");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// The base method CreateSolidEntityReferences can fill this field through a ref parameter
        /// with a new wrapper over a native collection.
        /// </summary>
        private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
        public SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get
            {
                return m_SolidEntityReferences;
            }
        }
        
        /// <summary>
        /// Same order for SolidEntityReferences. Disposing the wrapper follows the notification, as
        /// with every other field.
        /// </summary>
        private void DestroySolidEntityReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            SolidEntityReferenceViewModelCollection oldValue = m_SolidEntityReferences;
            m_SolidEntityReferences = null;
            RaisePropertyChanged("SolidEntityReferences");
            oldValue?.Dispose();
            System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Stores the command argument unchanged. For example, an argument of 1 sets OperationType
        /// to 1 and raises "OperationType".
        /// </summary>
        private void OnSetPatternTypeCommand(int value)
        {
            OperationType = value;
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            // Records disposal, then always reaches base.Dispose(true) through finally, which runs
            // the registered destroyers in the base class.
            if (disposing)
            {
                try
                {
                    if ((!(this.m_IsDisposed)))
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // With disposing false, only base.Dispose(false) runs, and the base method shown
                // does nothing on that path.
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
        /// Plain integer state set from the pattern-type command. It has no destroyer because it
        /// holds no disposable object.
        /// </summary>
        private int m_OperationType;

        public int OperationType
        {
            get { return m_OperationType; }
            set
            {
                // No equality check, so setting the same value raises PropertyChanged again. For
                // example, setting 2 twice gives two notifications.
                m_OperationType = value;
                RaisePropertyChanged("OperationType");
            }
        }
    }
}
