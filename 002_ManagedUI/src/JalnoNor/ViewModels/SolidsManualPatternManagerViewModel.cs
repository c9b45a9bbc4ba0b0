/*
 * Backs a manual pattern dialog with a set of commands, editable values and two reference
 * collections, each held in a private field. Every field has a private destroyer that works in the
 * same order: set m_InPropertyDestroyer, capture the current value, null the field, raise
 * PropertyChanged with the property name, then dispose the captured value. Command destroyers
 * dispose a command only when it implements IDisposable, while value and collection destroyers
 * cast to IDisposable without a check. OnSetPatternTypeCommand writes the chosen integer into
 * OperationType, which notifies bindings. Dispose sets a local flag and always forwards to the
 * base class.
 */
namespace JalnoNor.ViewModels {
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using System.ComponentModel;
    
    using ManagedUI.Interop;
    using JalnoNor.ViewModels;
    
    
    public partial class SolidsManualPatternManagerViewModel : ManualPatternDialogViewModel {
        
        
        #region Initialization
        /// <summary>
        /// This flag is separate from the fields of the same name in the base classes and is set
        /// only on a disposing call.
        /// </summary>
        bool m_IsDisposed = false;
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // The only local work is a flag assignment, so no try/finally guards the base call
            // here, unlike DialogViewModelBase5.
            if (disposing) {
                if (m_IsDisposed == false) {
                    m_IsDisposed = true;
                }
            }
            // Forwards both the disposing path and the finalizer path to
            // ManualPatternDialogViewModel with the original flag.
            base.Dispose(disposing);
        }
        #endregion Initialization
        
        #region Commands
        
        /// <summary>
        /// Backs the read-only PreviewCommand; the destroyer below resets it to null.
        /// </summary>
        ICommand m_PreviewCommand;
        [DisplayName("PreviewCommand")]
        public ICommand PreviewCommand { get { return m_PreviewCommand; } }
        /// <summary>
        /// The field is nulled and PropertyChanged raised before disposal, so a binding that
        /// re-reads PreviewCommand during the notification gets null rather than a disposed
        /// command.
        /// </summary>
        private void DestroyPreviewCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand previewCommand = m_PreviewCommand;
            m_PreviewCommand = null;
            RaisePropertyChanged("PreviewCommand");
            
            // A command that does not implement IDisposable yields null here and is released
            // without disposal.
            IDisposable disposablePreviewCommand = previewCommand as IDisposable;
            if ((disposablePreviewCommand != null)) {
                disposablePreviewCommand.Dispose();
            }
            // Keeps the view model reachable until the old command has been disposed.
            GC.KeepAlive(this);
        }
        
        ICommand m_OKNewCommand;
        [DisplayName("OKNewCommand")]
        public ICommand OKNewCommand { get { return m_OKNewCommand; } }
        /// <summary>
        /// Follows the same order as the preview destroyer. Inside this method the local variable
        /// shadows the OKNewCommand property, so every use of that name here refers to the captured
        /// command, not the getter.
        /// </summary>
        private void DestroyOKNewCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand OKNewCommand = m_OKNewCommand;
            m_OKNewCommand = null;
            RaisePropertyChanged("OKNewCommand");
            
            IDisposable disposableOKNewCommand = OKNewCommand as IDisposable;
            if ((disposableOKNewCommand != null)) {
                disposableOKNewCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        ICommand m_OKRegenCommand;
        [DisplayName("OKRegenCommand")]
        public ICommand OKRegenCommand { get { return m_OKRegenCommand; } }
        /// <summary>
        /// Inside this method the local OKRegenCommand shadows the property of the same name, so
        /// the as-cast below works on the captured value.
        /// </summary>
        private void DestroyOKRegenCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand OKRegenCommand = m_OKRegenCommand;
            m_OKRegenCommand = null;
            RaisePropertyChanged("OKRegenCommand");
            
            IDisposable disposableOKRegenCommand = OKRegenCommand as IDisposable;
            if ((disposableOKRegenCommand != null)) {
                disposableOKRegenCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        ICommand m_SetPatternTypeCommand;
        [DisplayName("SetPatternTypeCommand")]
        public ICommand SetPatternTypeCommand { get { return m_SetPatternTypeCommand; } }
        /// <summary>
        /// Clearing this command leaves OperationType unchanged, so it keeps the last pattern type
        /// that was set.
        /// </summary>
        private void DestroySetPatternTypeCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand setPatternTypeCommand = m_SetPatternTypeCommand;
            m_SetPatternTypeCommand = null;
            RaisePropertyChanged("SetPatternTypeCommand");
            
            IDisposable disposableSetPatternTypeCommand = setPatternTypeCommand as IDisposable;
            if ((disposableSetPatternTypeCommand != null)) {
                disposableSetPatternTypeCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        ICommand m_SelectSolidBodyCommand;
        [DisplayName("SelectSolidBodyCommand")]
        public ICommand SelectSolidBodyCommand { get { return m_SelectSolidBodyCommand; } }
        /// <summary>
        /// Notifies with the name SelectSolidBodyCommand, so only bindings to that property are
        /// refreshed.
        /// </summary>
        private void DestroySelectSolidBodyCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand selectSolidBodyCommand = m_SelectSolidBodyCommand;
            m_SelectSolidBodyCommand = null;
            RaisePropertyChanged("SelectSolidBodyCommand");
            
            IDisposable disposableSelectSolidBodyCommand = selectSolidBodyCommand as IDisposable;
            if ((disposableSelectSolidBodyCommand != null)) {
                disposableSelectSolidBodyCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        ICommand m_TargetBodyNameGotFocusCommand;
        [DisplayName("TargetBodyNameGotFocusCommand")]
        public ICommand TargetBodyNameGotFocusCommand { get { return m_TargetBodyNameGotFocusCommand; } }
        /// <summary>
        /// The got-focus and lost-focus commands have separate destroyers, so tearing down one
        /// leaves the other and its binding intact.
        /// </summary>
        private void DestroyTargetBodyNameGotFocusCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand targetBodyNameGotFocusCommand = m_TargetBodyNameGotFocusCommand;
            m_TargetBodyNameGotFocusCommand = null;
            RaisePropertyChanged("TargetBodyNameGotFocusCommand");
            
            IDisposable disposableTargetBodyNameGotFocusCommand = targetBodyNameGotFocusCommand as IDisposable;
            if ((disposableTargetBodyNameGotFocusCommand != null)) {
                disposableTargetBodyNameGotFocusCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        ICommand m_TargetBodyNameLostFocusCommand;
        [DisplayName("TargetBodyNameLostFocusCommand")]
        public ICommand TargetBodyNameLostFocusCommand { get { return m_TargetBodyNameLostFocusCommand; } }
        /// <summary>
        /// This is the counterpart of the got-focus destroyer above and follows the same capture,
        /// clear, notify, dispose order.
        /// </summary>
        private void DestroyTargetBodyNameLostFocusCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand targetBodyNameLostFocusCommand = m_TargetBodyNameLostFocusCommand;
            m_TargetBodyNameLostFocusCommand = null;
            RaisePropertyChanged("TargetBodyNameLostFocusCommand");
            
            IDisposable disposableTargetBodyNameLostFocusCommand = targetBodyNameLostFocusCommand as IDisposable;
            if ((disposableTargetBodyNameLostFocusCommand != null)) {
                disposableTargetBodyNameLostFocusCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        ICommand m_AddSelectionCommand;
        [DisplayName("AddSelectionCommand")]
        public ICommand AddSelectionCommand { get { return m_AddSelectionCommand; } }
        /// <summary>
        /// A null field is handled: the notification is still raised and the as-cast yields null,
        /// so nothing is disposed.
        /// </summary>
        private void DestroyAddSelectionCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand addSelectionCommand = m_AddSelectionCommand;
            m_AddSelectionCommand = null;
            RaisePropertyChanged("AddSelectionCommand");
            
            IDisposable disposableAddSelectionCommand = addSelectionCommand as IDisposable;
            if ((disposableAddSelectionCommand != null)) {
                disposableAddSelectionCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        ICommand m_MakeSelectionCommand;
        [DisplayName("MakeSelectionCommand")]
        public ICommand MakeSelectionCommand { get { return m_MakeSelectionCommand; } }
        /// <summary>
        /// Raises MakeSelectionCommand before disposal so views release the command first.
        /// </summary>
        private void DestroyMakeSelectionCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand makeSelectionCommand = m_MakeSelectionCommand;
            m_MakeSelectionCommand = null;
            RaisePropertyChanged("MakeSelectionCommand");
            
            IDisposable disposableMakeSelectionCommand = makeSelectionCommand as IDisposable;
            if ((disposableMakeSelectionCommand != null)) {
                disposableMakeSelectionCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        ICommand m_DeleteEntityCommand;
        [DisplayName("DeleteEntityCommand")]
        public ICommand DeleteEntityCommand { get { return m_DeleteEntityCommand; } }
        /// <summary>
        /// Uses the same teardown order as the other command destroyers, with no extra work for
        /// deletion.
        /// </summary>
        private void DestroyDeleteEntityCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand deleteEntityCommand = m_DeleteEntityCommand;
            m_DeleteEntityCommand = null;
            RaisePropertyChanged("DeleteEntityCommand");
            
            IDisposable disposableDeleteEntityCommand = deleteEntityCommand as IDisposable;
            if ((disposableDeleteEntityCommand != null)) {
                disposableDeleteEntityCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        ICommand m_AddInstanceCommand;
        [DisplayName("AddInstanceCommand")]
        public ICommand AddInstanceCommand { get { return m_AddInstanceCommand; } }
        /// <summary>
        /// Paired with the remove-instance destroyer below; each one clears only its own field.
        /// </summary>
        private void DestroyAddInstanceCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand addInstanceCommand = m_AddInstanceCommand;
            m_AddInstanceCommand = null;
            RaisePropertyChanged("AddInstanceCommand");
            
            IDisposable disposableAddInstanceCommand = addInstanceCommand as IDisposable;
            if ((disposableAddInstanceCommand != null)) {
                disposableAddInstanceCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        ICommand m_RemoveInstanceCommand;
        [DisplayName("RemoveInstanceCommand")]
        public ICommand RemoveInstanceCommand { get { return m_RemoveInstanceCommand; } }
        /// <summary>
        /// Disposes the captured command only if it implements IDisposable.
        /// </summary>
        private void DestroyRemoveInstanceCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand removeInstanceCommand = m_RemoveInstanceCommand;
            m_RemoveInstanceCommand = null;
            RaisePropertyChanged("RemoveInstanceCommand");
            
            IDisposable disposableRemoveInstanceCommand = removeInstanceCommand as IDisposable;
            if ((disposableRemoveInstanceCommand != null)) {
                disposableRemoveInstanceCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        ICommand m_ListGotFocusCommand;
        [DisplayName("ListGotFocusCommand")]
        public ICommand ListGotFocusCommand { get { return m_ListGotFocusCommand; } }
        /// <summary>
        /// The list focus commands and the result-list focus commands below are four independent
        /// fields, each cleared by its own destroyer.
        /// </summary>
        private void DestroyListGotFocusCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand listGotFocusCommand = m_ListGotFocusCommand;
            m_ListGotFocusCommand = null;
            RaisePropertyChanged("ListGotFocusCommand");
            
            IDisposable disposableListGotFocusCommand = listGotFocusCommand as IDisposable;
            if ((disposableListGotFocusCommand != null)) {
                disposableListGotFocusCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        ICommand m_ListLostFocusCommand;
        [DisplayName("ListLostFocusCommand")]
        public ICommand ListLostFocusCommand { get { return m_ListLostFocusCommand; } }
        /// <summary>
        /// Notifies ListLostFocusCommand before disposing the old value.
        /// </summary>
        private void DestroyListLostFocusCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand listLostFocusCommand = m_ListLostFocusCommand;
            m_ListLostFocusCommand = null;
            RaisePropertyChanged("ListLostFocusCommand");
            
            IDisposable disposableListLostFocusCommand = listLostFocusCommand as IDisposable;
            if ((disposableListLostFocusCommand != null)) {
                disposableListLostFocusCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        ICommand m_ResultListGotFocusCommand;
        [DisplayName("ResultListGotFocusCommand")]
        public ICommand ResultListGotFocusCommand { get { return m_ResultListGotFocusCommand; } }
        /// <summary>
        /// Follows the same pattern for the result list's got-focus command.
        /// </summary>
        private void DestroyResultListGotFocusCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand resultListGotFocusCommand = m_ResultListGotFocusCommand;
            m_ResultListGotFocusCommand = null;
            RaisePropertyChanged("ResultListGotFocusCommand");
            
            IDisposable disposableResultListGotFocusCommand = resultListGotFocusCommand as IDisposable;
            if ((disposableResultListGotFocusCommand != null)) {
                disposableResultListGotFocusCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        ICommand m_ResultListLostFocusCommand;
        [DisplayName("ResultListLostFocusCommand")]
        public ICommand ResultListLostFocusCommand { get { return m_ResultListLostFocusCommand; } }
        /// <summary>
        /// Completes the four focus-command destroyers; the teardown order is identical in each.
        /// </summary>
        private void DestroyResultListLostFocusCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand resultListLostFocusCommand = m_ResultListLostFocusCommand;
            m_ResultListLostFocusCommand = null;
            RaisePropertyChanged("ResultListLostFocusCommand");
            
            IDisposable disposableResultListLostFocusCommand = resultListLostFocusCommand as IDisposable;
            if ((disposableResultListLostFocusCommand != null)) {
                disposableResultListLostFocusCommand.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion Commands
        #region Properties
        
        EditableBoolViewModel m_Preview;
        /// <summary>
        /// Unlike the command destroyers, the value destroyers cast directly to IDisposable. The
        /// stored object must therefore implement it or the cast throws InvalidCastException; a
        /// null field skips disposal.
        /// </summary>
        private void DestroyPreviewProperty() {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel preview = m_Preview;
            m_Preview = null;
            // Bindings that re-read Preview during this notification get null.
            RaisePropertyChanged("Preview");
            
            if ((preview != null)) {
                ((IDisposable)(preview)).Dispose();
            }
            GC.KeepAlive(this);
        }
        
        EditableStringViewModel m_Name;
        /// <summary>
        /// Applies the same direct-cast teardown to the Name value.
        /// </summary>
        private void DestroyNameProperty() {
            m_InPropertyDestroyer = true;
            EditableStringViewModel name = m_Name;
            m_Name = null;
            RaisePropertyChanged("Name");
            
            if ((name != null)) {
                ((IDisposable)(name)).Dispose();
            }
            GC.KeepAlive(this);
        }
        
        EditableBoolViewModel m_DoNotCreateModelHistory;
        /// <summary>
        /// Clears and disposes the DoNotCreateModelHistory flag value after notifying.
        /// </summary>
        private void DestroyDoNotCreateModelHistoryProperty() {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel doNotCreateModelHistory = m_DoNotCreateModelHistory;
            m_DoNotCreateModelHistory = null;
            RaisePropertyChanged("DoNotCreateModelHistory");
            
            if ((doNotCreateModelHistory != null)) {
                ((IDisposable)(doNotCreateModelHistory)).Dispose();
            }
            GC.KeepAlive(this);
        }
        
        EditableStringViewModel m_TargetBodyName;
        /// <summary>
        /// Destroying this value does not touch the two target-body focus commands, which have
        /// their own destroyers.
        /// </summary>
        private void DestroyTargetBodyNameProperty() {
            m_InPropertyDestroyer = true;
            EditableStringViewModel targetBodyName = m_TargetBodyName;
            m_TargetBodyName = null;
            RaisePropertyChanged("TargetBodyName");
            
            if ((targetBodyName != null)) {
                ((IDisposable)(targetBodyName)).Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion Properties
        #region Collections
        
        /// <summary>
        /// Readable only through the getter below; the destroyer is the only code here that writes
        /// it.
        /// </summary>
        SolidInstanceReferenceViewModelCollection m_SolidInstanceReferences;
        public SolidInstanceReferenceViewModelCollection SolidInstanceReferences { get { return m_SolidInstanceReferences; } }
        /// <summary>
        /// Disposes the whole collection after notifying; what disposal does to its items depends
        /// on the collection type.
        /// </summary>
        private void DestroySolidInstanceReferencesProperty() {
            m_InPropertyDestroyer = true;
            SolidInstanceReferenceViewModelCollection __SolidInstanceReferences = m_SolidInstanceReferences;
            m_SolidInstanceReferences = null;
            RaisePropertyChanged("SolidInstanceReferences");
            
            if ((__SolidInstanceReferences != null)) {
                ((IDisposable)(__SolidInstanceReferences)).Dispose();
            }
            GC.KeepAlive(this);
        }
        
        SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
        public SolidEntityReferenceViewModelCollection SolidEntityReferences { get { return m_SolidEntityReferences; } }
        /// <summary>
        /// Follows the same teardown as the instance-reference collection, with its own property
        /// name in the notification.
        /// </summary>
        private void DestroySolidEntityReferencesProperty() {
            m_InPropertyDestroyer = true;
            SolidEntityReferenceViewModelCollection __SolidEntityReferences = m_SolidEntityReferences;
            m_SolidEntityReferences = null;
            RaisePropertyChanged("SolidEntityReferences");
            
            if ((__SolidEntityReferences != null)) {
                ((IDisposable)(__SolidEntityReferences)).Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion Collections
        #region Functions
        /// <summary>
        /// Stores the pattern type without a range check, so any int, including a negative one,
        /// reaches OperationType and its bindings.
        /// </summary>
        void OnSetPatternTypeCommand(int value) {
            OperationType = value;
        }
        #endregion Functions

        private int m_OperationType;

        /// <summary>
        /// The setter always raises PropertyChanged, even when the value is unchanged; setting 2
        /// when it already holds 2 still sends one notification.
        /// </summary>
        public int OperationType
        {
            get { return m_OperationType; }
            set
            {
                m_OperationType = value;
                RaisePropertyChanged("OperationType");
            }
        }
    }
}
