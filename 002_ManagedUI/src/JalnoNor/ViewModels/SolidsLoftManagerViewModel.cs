/*
 * Builds the loft dialog view model on the OK/Cancel/Help command base. It adds more command
 * properties, editable field view models, a chain reference collection and an integer
 * OperationType. Changing OperationType, or raising a change for ModifyParams or TargetBody, also
 * raises EnableCutBoss and EnabledRuled through the RaisePropertyChanged override. Each command,
 * editable field and collection has a destroyer that nulls it, notifies, then disposes the old
 * value. Disposing the object flags this level and then hands on down the base chain, where
 * registered destroyers run and native handles are freed.
 */
namespace JalnoNor.ViewModels {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Input;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.CodeDom.Compiler;
    using System.Windows;
    using MCCoreBase.ViewModels;
    using MCCoreBase.Interop.Chaining;
    using ManagedUI.Interop;
    
    
    public partial class SolidsLoftManagerViewModel : JalnoNor.ViewModels.CommandDialogViewModel2 {
        /// <summary>
        /// Distinct from the flags of the same name in each base class; only this class's OnDispose
        /// sets it.
        /// </summary>
        private bool m_IsDisposed;
        
        /// <summary>
        /// Command backing fields, each exposed by a read-only getter and cleared by its own
        /// Destroy...Property method.
        /// </summary>
        private ICommand m_PreviewCommand;
        
        private ICommand m_OKNewCommand;
        
        private ICommand m_OKRegenCommand;
        
        private ICommand m_SetOperationTypeCommand;
        
        private ICommand m_SelectTargetBodyCommand;
        
        private ICommand m_RemoveChainCommand;
        
        private ICommand m_AddChainsCommand;
        
        private ICommand m_RechainAllCommand;
        
        private ICommand m_TargetBodyNameGotFocusCommand;
        
        private ICommand m_TargetBodyNameLostFocusCommand;
        
        private ICommand m_ListGotFocusCommand;
        
        private ICommand m_ListLostFocusCommand;
        
        /// <summary>
        /// Editable field view models. Their destroyers raise changes under
        /// DoNotCreateModelHistory, Preview, TargetBodyName, Ruled and Name and then dispose the
        /// old value.
        /// </summary>
        private EditableBoolViewModel m_DoNotCreateModelHistory;
        
        private EditableBoolViewModel m_Preview;
        
        private EditableStringViewModel m_TargetBodyName;
        
        private EditableBoolViewModel m_Ruled;
        
        private EditableStringViewModel m_Name;
        
        /// <summary>
        /// Backing collection for SolidChainReferences, disposed by
        /// DestroySolidChainReferencesProperty.
        /// </summary>
        private ChainReferenceViewModelCollection m_SolidChainReferences;
        
        private void OnDispose() {
            if ((this.m_IsDisposed == false)) {
                this.m_IsDisposed = true;
            }
        }
        
        private void InitEventDelegates() {
        }
        
        /// <summary>
        /// Every notification goes to the base event first. Then, for ModifyParams, OperationType
        /// or TargetBody, the dependent EnableCutBoss and EnabledRuled are announced too. Example:
        /// RaisePropertyChanged("TargetBody") yields three events in order: TargetBody,
        /// EnableCutBoss, EnabledRuled.
        /// </summary>
        public override void RaisePropertyChanged(String propertyName) {
            base.RaisePropertyChanged(propertyName);
            // The list is rebuilt on every call, and List.Contains compares names as exact,
            // case-sensitive strings.
            List<string> items = new System.Collections.Generic.List<System.String>();
            items.Add("ModifyParams");
            items.Add("OperationType");
            items.Add("TargetBody");
            if (items.Contains(propertyName)) {
                // These calls re-enter this override, but neither name is in the list, so the
                // recursion stops after one level.
                this.RaisePropertyChanged("EnableCutBoss");
                this.RaisePropertyChanged("EnabledRuled");
            }
        }
        
        [DisplayNameAttribute("PreviewCommand")]
        public ICommand PreviewCommand {
            get {
                return this.m_PreviewCommand;
            }
        }
        
        /// <summary>
        /// The notification raised here passes through the override above but adds no dependent
        /// events, since PreviewCommand is not in its list.
        /// </summary>
        private void DestroyPreviewCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand OldValue = this.m_PreviewCommand;
            this.m_PreviewCommand = default(ICommand);
            this.RaisePropertyChanged("PreviewCommand");
            // Non-disposable commands give null here and are not disposed.
            IDisposable DisposableValue = OldValue as IDisposable;
            if ((DisposableValue != null)) {
                DisposableValue.Dispose();
            }
            // Keeps this view model reachable until the destroyer ends.
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("OKNewCommand")]
        public ICommand OKNewCommand {
            get {
                return this.m_OKNewCommand;
            }
        }
        
        /// <summary>
        /// Same order as the other destroyers: clear, notify, then dispose, so bindings never read
        /// a disposed OKNewCommand.
        /// </summary>
        private void DestroyOKNewCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand OldValue = this.m_OKNewCommand;
            this.m_OKNewCommand = default(ICommand);
            this.RaisePropertyChanged("OKNewCommand");
            IDisposable DisposableValue = OldValue as IDisposable;
            if ((DisposableValue != null)) {
                DisposableValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("OKRegenCommand")]
        public ICommand OKRegenCommand {
            get {
                return this.m_OKRegenCommand;
            }
        }
        
        private void DestroyOKRegenCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand OldValue = this.m_OKRegenCommand;
            this.m_OKRegenCommand = default(ICommand);
            this.RaisePropertyChanged("OKRegenCommand");
            IDisposable DisposableValue = OldValue as IDisposable;
            if ((DisposableValue != null)) {
                DisposableValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("SetOperationTypeCommand")]
        public ICommand SetOperationTypeCommand {
            get {
                return this.m_SetOperationTypeCommand;
            }
        }
        
        private void DestroySetOperationTypeCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand OldValue = this.m_SetOperationTypeCommand;
            this.m_SetOperationTypeCommand = default(ICommand);
            this.RaisePropertyChanged("SetOperationTypeCommand");
            IDisposable DisposableValue = OldValue as IDisposable;
            if ((DisposableValue != null)) {
                DisposableValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("SelectTargetBodyCommand")]
        public ICommand SelectTargetBodyCommand {
            get {
                return this.m_SelectTargetBodyCommand;
            }
        }
        
        private void DestroySelectTargetBodyCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand OldValue = this.m_SelectTargetBodyCommand;
            this.m_SelectTargetBodyCommand = default(ICommand);
            this.RaisePropertyChanged("SelectTargetBodyCommand");
            IDisposable DisposableValue = OldValue as IDisposable;
            if ((DisposableValue != null)) {
                DisposableValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("RemoveChainCommand")]
        public ICommand RemoveChainCommand {
            get {
                return this.m_RemoveChainCommand;
            }
        }
        
        private void DestroyRemoveChainCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand OldValue = this.m_RemoveChainCommand;
            this.m_RemoveChainCommand = default(ICommand);
            this.RaisePropertyChanged("RemoveChainCommand");
            IDisposable DisposableValue = OldValue as IDisposable;
            if ((DisposableValue != null)) {
                DisposableValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("AddChainsCommand")]
        public ICommand AddChainsCommand {
            get {
                return this.m_AddChainsCommand;
            }
        }
        
        private void DestroyAddChainsCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand OldValue = this.m_AddChainsCommand;
            this.m_AddChainsCommand = default(ICommand);
            this.RaisePropertyChanged("AddChainsCommand");
            IDisposable DisposableValue = OldValue as IDisposable;
            if ((DisposableValue != null)) {
                DisposableValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("RechainAllCommand")]
        public ICommand RechainAllCommand {
            get {
                return this.m_RechainAllCommand;
            }
        }
        
        private void DestroyRechainAllCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand OldValue = this.m_RechainAllCommand;
            this.m_RechainAllCommand = default(ICommand);
            this.RaisePropertyChanged("RechainAllCommand");
            IDisposable DisposableValue = OldValue as IDisposable;
            if ((DisposableValue != null)) {
                DisposableValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("TargetBodyNameGotFocusCommand")]
        public ICommand TargetBodyNameGotFocusCommand {
            get {
                return this.m_TargetBodyNameGotFocusCommand;
            }
        }
        
        private void DestroyTargetBodyNameGotFocusCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand OldValue = this.m_TargetBodyNameGotFocusCommand;
            this.m_TargetBodyNameGotFocusCommand = default(ICommand);
            this.RaisePropertyChanged("TargetBodyNameGotFocusCommand");
            IDisposable DisposableValue = OldValue as IDisposable;
            if ((DisposableValue != null)) {
                DisposableValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("TargetBodyNameLostFocusCommand")]
        public ICommand TargetBodyNameLostFocusCommand {
            get {
                return this.m_TargetBodyNameLostFocusCommand;
            }
        }
        
        private void DestroyTargetBodyNameLostFocusCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand OldValue = this.m_TargetBodyNameLostFocusCommand;
            this.m_TargetBodyNameLostFocusCommand = default(ICommand);
            this.RaisePropertyChanged("TargetBodyNameLostFocusCommand");
            IDisposable DisposableValue = OldValue as IDisposable;
            if ((DisposableValue != null)) {
                DisposableValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("ListGotFocusCommand")]
        public ICommand ListGotFocusCommand {
            get {
                return this.m_ListGotFocusCommand;
            }
        }
        
        private void DestroyListGotFocusCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand OldValue = this.m_ListGotFocusCommand;
            this.m_ListGotFocusCommand = default(ICommand);
            this.RaisePropertyChanged("ListGotFocusCommand");
            IDisposable DisposableValue = OldValue as IDisposable;
            if ((DisposableValue != null)) {
                DisposableValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("ListLostFocusCommand")]
        public ICommand ListLostFocusCommand {
            get {
                return this.m_ListLostFocusCommand;
            }
        }
        
        private void DestroyListLostFocusCommandProperty() {
            this.m_InPropertyDestroyer = true;
            ICommand OldValue = this.m_ListLostFocusCommand;
            this.m_ListLostFocusCommand = default(ICommand);
            this.RaisePropertyChanged("ListLostFocusCommand");
            IDisposable DisposableValue = OldValue as IDisposable;
            if ((DisposableValue != null)) {
                DisposableValue.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Unlike the command destroyers, this one casts the old value straight to IDisposable, so
        /// the stored value must implement it.
        /// </summary>
        private void DestroyDoNotCreateModelHistoryProperty() {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel OldValue = this.m_DoNotCreateModelHistory;
            this.m_DoNotCreateModelHistory = default(EditableBoolViewModel);
            this.RaisePropertyChanged("DoNotCreateModelHistory");
            // Casting to object makes this a plain reference null test, so nothing is disposed
            // when the field was never set.
            if (((object)(OldValue) != null)) {
                ((IDisposable)(OldValue)).Dispose();
            }
            GC.KeepAlive(this);
        }
        
        private void DestroyPreviewProperty() {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel OldValue = this.m_Preview;
            this.m_Preview = default(EditableBoolViewModel);
            this.RaisePropertyChanged("Preview");
            if (((object)(OldValue) != null)) {
                ((IDisposable)(OldValue)).Dispose();
            }
            GC.KeepAlive(this);
        }
        
        private void DestroyTargetBodyNameProperty() {
            this.m_InPropertyDestroyer = true;
            EditableStringViewModel OldValue = this.m_TargetBodyName;
            this.m_TargetBodyName = default(EditableStringViewModel);
            // Raising TargetBodyName does not trigger EnableCutBoss or EnabledRuled; only the
            // exact name TargetBody does.
            this.RaisePropertyChanged("TargetBodyName");
            if (((object)(OldValue) != null)) {
                ((IDisposable)(OldValue)).Dispose();
            }
            GC.KeepAlive(this);
        }
        
        private void DestroyRuledProperty() {
            this.m_InPropertyDestroyer = true;
            EditableBoolViewModel OldValue = this.m_Ruled;
            this.m_Ruled = default(EditableBoolViewModel);
            this.RaisePropertyChanged("Ruled");
            if (((object)(OldValue) != null)) {
                ((IDisposable)(OldValue)).Dispose();
            }
            GC.KeepAlive(this);
        }
        
        private void DestroyNameProperty() {
            this.m_InPropertyDestroyer = true;
            EditableStringViewModel OldValue = this.m_Name;
            this.m_Name = default(EditableStringViewModel);
            this.RaisePropertyChanged("Name");
            if (((object)(OldValue) != null)) {
                ((IDisposable)(OldValue)).Dispose();
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Read-only; returns null once DestroySolidChainReferencesProperty has run.
        /// </summary>
        public ChainReferenceViewModelCollection SolidChainReferences {
            get {
                return this.m_SolidChainReferences;
            }
        }
        
        private void DestroySolidChainReferencesProperty() {
            this.m_InPropertyDestroyer = true;
            ChainReferenceViewModelCollection OldValue = this.m_SolidChainReferences;
            this.m_SolidChainReferences = default(ChainReferenceViewModelCollection);
            this.RaisePropertyChanged("SolidChainReferences");
            if (((object)(OldValue) != null)) {
                ((IDisposable)(OldValue)).Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Routes through the OperationType setter, so the value is stored and notifications
        /// follow. Example: value 2 sets m_OperationType to 2 and raises OperationType,
        /// EnableCutBoss and EnabledRuled.
        /// </summary>
        private void OnSetOperationTypeCommand(int value) {
            this.OperationType = value;
        }
        
        /// <summary>
        /// For true, OnDispose marks this level first. The finally then ensures
        /// CommandDialogViewModel2.Dispose(true) runs, which in turn reaches the native-model base.
        /// For false the call passes straight down.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean A_0) {
            if ((A_0 == true)) {
                try {
                    this.OnDispose();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Starts at 0 and changes only through the OperationType setter.
        /// </summary>
        private int m_OperationType;

        public int OperationType
        {
            get { return m_OperationType; }
            // There is no equality check, so assigning the current value still raises all three
            // notifications.
            set
            {
                m_OperationType = value;
                RaisePropertyChanged("OperationType");
            }
        }
    }
}
