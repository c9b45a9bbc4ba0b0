/*
 * Backs a revolve dialog with bindable state. Parameterless commands forward button and focus
 * events straight to the native model, and two integer commands store a chosen operation type or
 * thin wall direction locally. Editable bool, string and double sub view models hold the field
 * values. The constructor builds every command and field and registers one teardown method for
 * each; those teardowns later clear the field, raise its change notice and dispose the old object.
 * The RaisePropertyChanged override fans some names out to derived enable flags, so a change to
 * operation type, target body or thin wall settings also refreshes the controls that depend on
 * them.
 */
using ManagedUI.Interop;
using MCCoreBase.Interop.Chaining;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace JalnoNor.ViewModels {
    public partial class SolidsRevolveManagerViewModel : SolidsRepairDialogViewModel {
        /// <summary>
        /// Set on the first disposing call; this class reads it only to avoid setting it twice.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Command fields are set once in the constructor and go back to null only in their
        /// teardown methods, so a binding may read null after teardown.
        /// </summary>
        private ICommand m_PreviewCommand;
        private ICommand m_OKNewCommand;
        private ICommand m_OKRegenCommand;
        /// <summary>
        /// SetOperationTypeCommand and SetThinWallDirectionCommand are the only commands here that
        /// take a parameter; the rest take none.
        /// </summary>
        private ICommand m_SetOperationTypeCommand;
        private ICommand m_SelectSolidBodyCommand;
        private ICommand m_DeleteChainCommand;
        private ICommand m_ReverseAxisCommand;
        private ICommand m_AddChainsCommand;
        private ICommand m_RechainAllCommand;
        private ICommand m_SelectAxisCommand;
        private ICommand m_SetThinWallDirectionCommand;
        private ICommand m_ListGotFocusCommand;
        private ICommand m_ListLostFocusCommand;
        private ICommand m_TargetBodyNameGotFocusCommand;
        private ICommand m_TargetBodyNameLostFocusCommand;
        private ICommand m_AxisOfRotationGotFocusCommand;
        private ICommand m_AxisOfRotationLostFocusCommand;
        /// <summary>
        /// Editable field view models, each owned by this instance and disposed by its matching
        /// teardown method.
        /// </summary>
        private EditableBoolViewModel m_Preview;
        private EditableStringViewModel m_Name;
        private EditableStringViewModel m_TargetBodyName;
        private EditableBoolViewModel m_CreateASingleOperation;
        private EditableStringViewModel m_AxisField;
        private EditableDoubleViewModel m_StartAngle;
        private EditableDoubleViewModel m_EndAngle;
        private EditableBoolViewModel m_ThinWall;
        private EditableDoubleViewModel m_ThinWallInwardDistance;
        private EditableDoubleViewModel m_ThinWallOutwardDistance;
        private EditableBoolViewModel m_DoNotCreateModelHistory;
        /// <summary>
        /// Chain list, created empty in the constructor and disposed on teardown.
        /// </summary>
        private ChainReferenceViewModelCollection m_SolidChainReferences;
        /// <summary>
        /// The native pointer goes straight to the base constructor. This class keeps no copy of it
        /// and reaches the native side only through NativeModel inside the command lambdas.
        /// </summary>
        public unsafe SolidsRevolveManagerViewModel(ISolidsRevolveManager* pNativeModel)
            : base(pNativeModel) {
            // Each lambda reads NativeModel when the command runs, not when it is built, so it
            // forwards to whatever native model the base holds at that moment.
            m_PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
            m_OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            m_OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
            // Integer commands do not reach the native model directly. The bound parameter is
            // stored in OperationType, whose setter raises the change notice that
            // RaisePropertyChanged turns into an EnableCutBoss refresh.
            m_SetOperationTypeCommand = new ManagedUI.DelegateCommand<int>((value) => OnSetOperationTypeCommand(value));
            m_SelectSolidBodyCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectSolidBodyCommand());
            m_DeleteChainCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnDeleteChainCommand());
            m_ReverseAxisCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReverseAxisCommand());
            m_AddChainsCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddChainsCommand());
            m_RechainAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRechainAllCommand());
            m_SelectAxisCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectAxisCommand());
            m_SetThinWallDirectionCommand = new ManagedUI.DelegateCommand<int>((value) => OnSetThinWallDirectionCommand(value));
            // The focus commands come in got and lost pairs for the list, the target body name and
            // the axis of rotation fields; each side is a separate native call.
            m_ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
            m_ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
            m_TargetBodyNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameGotFocusCommand());
            m_TargetBodyNameLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameLostFocusCommand());
            m_AxisOfRotationGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAxisOfRotationGotFocusCommand());
            m_AxisOfRotationLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAxisOfRotationLostFocusCommand());
            // Field view models are created with default constructors, and nothing in this
            // constructor fills them with values.
            m_Preview = new EditableBoolViewModel();
            m_Name = new EditableStringViewModel();
            m_TargetBodyName = new EditableStringViewModel();
            m_CreateASingleOperation = new EditableBoolViewModel();
            m_AxisField = new EditableStringViewModel();
            m_StartAngle = new EditableDoubleViewModel();
            m_EndAngle = new EditableDoubleViewModel();
            m_ThinWall = new EditableBoolViewModel();
            m_ThinWallInwardDistance = new EditableDoubleViewModel();
            m_ThinWallOutwardDistance = new EditableDoubleViewModel();
            m_DoNotCreateModelHistory = new EditableBoolViewModel();
            // Created with its parameterless constructor, so no native collection is attached
            // here.
            m_SolidChainReferences = new ChainReferenceViewModelCollection();
            // Every destroyer is registered by method group, so the base sees one delegate per
            // method and skips any repeat. A multicast delegate invokes its targets in the order
            // combined here: commands first, then fields, then the chain list.
            RegisterPropertyDestroyer(DestroyPreviewCommandProperty);
            RegisterPropertyDestroyer(DestroyOKNewCommandProperty);
            RegisterPropertyDestroyer(DestroyOKRegenCommandProperty);
            RegisterPropertyDestroyer(DestroySetOperationTypeCommandProperty);
            RegisterPropertyDestroyer(DestroySelectSolidBodyCommandProperty);
            RegisterPropertyDestroyer(DestroyDeleteChainCommandProperty);
            RegisterPropertyDestroyer(DestroyReverseAxisCommandProperty);
            RegisterPropertyDestroyer(DestroyAddChainsCommandProperty);
            RegisterPropertyDestroyer(DestroyRechainAllCommandProperty);
            RegisterPropertyDestroyer(DestroySelectAxisCommandProperty);
            RegisterPropertyDestroyer(DestroySetThinWallDirectionCommandProperty);
            RegisterPropertyDestroyer(DestroyListGotFocusCommandProperty);
            RegisterPropertyDestroyer(DestroyListLostFocusCommandProperty);
            RegisterPropertyDestroyer(DestroyTargetBodyNameGotFocusCommandProperty);
            RegisterPropertyDestroyer(DestroyTargetBodyNameLostFocusCommandProperty);
            RegisterPropertyDestroyer(DestroyAxisOfRotationGotFocusCommandProperty);
            RegisterPropertyDestroyer(DestroyAxisOfRotationLostFocusCommandProperty);
            RegisterPropertyDestroyer(DestroyPreviewProperty);
            RegisterPropertyDestroyer(DestroyNameProperty);
            RegisterPropertyDestroyer(DestroyTargetBodyNameProperty);
            RegisterPropertyDestroyer(DestroyCreateASingleOperationProperty);
            RegisterPropertyDestroyer(DestroyAxisFieldProperty);
            RegisterPropertyDestroyer(DestroyStartAngleProperty);
            RegisterPropertyDestroyer(DestroyEndAngleProperty);
            RegisterPropertyDestroyer(DestroyThinWallProperty);
            RegisterPropertyDestroyer(DestroyThinWallInwardDistanceProperty);
            RegisterPropertyDestroyer(DestroyThinWallOutwardDistanceProperty);
            RegisterPropertyDestroyer(DestroyDoNotCreateModelHistoryProperty);
            // Registered last, so the chain list is torn down after every command and field.
            RegisterPropertyDestroyer(DestroySolidChainReferencesProperty);
        }
        /// <summary>
        /// Calls the base first, so the named property is announced before its dependents. Example:
        /// setting OperationType to 2 raises OperationType, then EnableCutBoss; setting
        /// ThinWallDirection raises ThinWallDirection, then EnableDirection1 and EnableDirection2.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName) {
            base.RaisePropertyChanged(propertyName);
            // The key lists are rebuilt on every call. The recursive calls below use names absent
            // from both lists, so each recursion stops after one level.
            var keys = new List<string>();
            keys.Add("ModifyParams");
            keys.Add("OperationType");
            keys.Add("TargetBody");
            // ModifyParams and TargetBody are matched by name only; any code raising either name
            // triggers the same EnableCutBoss refresh.
            if (keys.Contains(propertyName))
                RaisePropertyChanged("EnableCutBoss");
            // The list is cleared and reused for the second group, so a name from the first group
            // does not also raise the direction flags.
            keys.Clear();
            keys.Add("ThinWall");
            keys.Add("ThinWallDirection");
            // Both thin wall names share one branch, so either raises both direction flags, in the
            // order Direction1 then Direction2.
            if (keys.Contains(propertyName)) {
                RaisePropertyChanged("EnableDirection1");
                RaisePropertyChanged("EnableDirection2");
            }
        }
        [DisplayName("PreviewCommand")]
        public System.Windows.Input.ICommand PreviewCommand {
            get { return m_PreviewCommand; }
        }
        /// <summary>
        /// Order matters: the field is nulled, then listeners are notified, then the old command is
        /// disposed. A binding re-reading PreviewCommand therefore gets null rather than a disposed
        /// object.
        /// </summary>
        private void DestroyPreviewCommandProperty() {
            // The flag lives in the base class and is set true by every teardown in this file;
            // nothing here resets it.
            m_InPropertyDestroyer = true;
            ICommand _temp = m_PreviewCommand;
            m_PreviewCommand = null;
            RaisePropertyChanged("PreviewCommand");
            // The command is disposed only if it implements IDisposable; otherwise the reference
            // is simply dropped.
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        [DisplayName("OKNewCommand")]
        public System.Windows.Input.ICommand OKNewCommand {
            get { return m_OKNewCommand; }
        }
        /// <summary>
        /// Same steps as the Preview command teardown; the remaining command teardowns differ only
        /// in field and name.
        /// </summary>
        private void DestroyOKNewCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand _temp = m_OKNewCommand;
            m_OKNewCommand = null;
            RaisePropertyChanged("OKNewCommand");
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        [DisplayName("OKRegenCommand")]
        public System.Windows.Input.ICommand OKRegenCommand {
            get { return m_OKRegenCommand; }
        }
        private void DestroyOKRegenCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand _temp = m_OKRegenCommand;
            m_OKRegenCommand = null;
            RaisePropertyChanged("OKRegenCommand");
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        [DisplayName("SetOperationTypeCommand")]
        public System.Windows.Input.ICommand SetOperationTypeCommand {
            get { return m_SetOperationTypeCommand; }
        }
        /// <summary>
        /// Clearing this command stops the UI from setting OperationType through it, but
        /// OperationType keeps its last value.
        /// </summary>
        private void DestroySetOperationTypeCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand _temp = m_SetOperationTypeCommand;
            m_SetOperationTypeCommand = null;
            RaisePropertyChanged("SetOperationTypeCommand");
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        [DisplayName("SelectSolidBodyCommand")]
        public System.Windows.Input.ICommand SelectSolidBodyCommand {
            get { return m_SelectSolidBodyCommand; }
        }
        private void DestroySelectSolidBodyCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand _temp = m_SelectSolidBodyCommand;
            m_SelectSolidBodyCommand = null;
            RaisePropertyChanged("SelectSolidBodyCommand");
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        [DisplayName("DeleteChainCommand")]
        public System.Windows.Input.ICommand DeleteChainCommand {
            get { return m_DeleteChainCommand; }
        }
        private void DestroyDeleteChainCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand _temp = m_DeleteChainCommand;
            m_DeleteChainCommand = null;
            RaisePropertyChanged("DeleteChainCommand");
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        [DisplayName("ReverseAxisCommand")]
        public System.Windows.Input.ICommand ReverseAxisCommand {
            get { return m_ReverseAxisCommand; }
        }
        private void DestroyReverseAxisCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand _temp = m_ReverseAxisCommand;
            m_ReverseAxisCommand = null;
            RaisePropertyChanged("ReverseAxisCommand");
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        [DisplayName("AddChainsCommand")]
        public System.Windows.Input.ICommand AddChainsCommand {
            get { return m_AddChainsCommand; }
        }
        private void DestroyAddChainsCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand _temp = m_AddChainsCommand;
            m_AddChainsCommand = null;
            RaisePropertyChanged("AddChainsCommand");
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        [DisplayName("RechainAllCommand")]
        public System.Windows.Input.ICommand RechainAllCommand {
            get { return m_RechainAllCommand; }
        }
        private void DestroyRechainAllCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand _temp = m_RechainAllCommand;
            m_RechainAllCommand = null;
            RaisePropertyChanged("RechainAllCommand");
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        [DisplayName("SelectAxisCommand")]
        public System.Windows.Input.ICommand SelectAxisCommand {
            get { return m_SelectAxisCommand; }
        }
        private void DestroySelectAxisCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand _temp = m_SelectAxisCommand;
            m_SelectAxisCommand = null;
            RaisePropertyChanged("SelectAxisCommand");
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        [DisplayName("SetThinWallDirectionCommand")]
        public System.Windows.Input.ICommand SetThinWallDirectionCommand {
            get { return m_SetThinWallDirectionCommand; }
        }
        /// <summary>
        /// As with the operation type command, ThinWallDirection keeps its stored value after this
        /// command is gone.
        /// </summary>
        private void DestroySetThinWallDirectionCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand _temp = m_SetThinWallDirectionCommand;
            m_SetThinWallDirectionCommand = null;
            RaisePropertyChanged("SetThinWallDirectionCommand");
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        [DisplayName("ListGotFocusCommand")]
        public System.Windows.Input.ICommand ListGotFocusCommand {
            get { return m_ListGotFocusCommand; }
        }
        /// <summary>
        /// ListGotFocusCommand matches no key in RaisePropertyChanged, so only this one notice goes
        /// out.
        /// </summary>
        private void DestroyListGotFocusCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand _temp = m_ListGotFocusCommand;
            m_ListGotFocusCommand = null;
            RaisePropertyChanged("ListGotFocusCommand");
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        [DisplayName("ListLostFocusCommand")]
        public System.Windows.Input.ICommand ListLostFocusCommand {
            get { return m_ListLostFocusCommand; }
        }
        private void DestroyListLostFocusCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand _temp = m_ListLostFocusCommand;
            m_ListLostFocusCommand = null;
            RaisePropertyChanged("ListLostFocusCommand");
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        [DisplayName("TargetBodyNameGotFocusCommand")]
        public System.Windows.Input.ICommand TargetBodyNameGotFocusCommand {
            get { return m_TargetBodyNameGotFocusCommand; }
        }
        private void DestroyTargetBodyNameGotFocusCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand _temp = m_TargetBodyNameGotFocusCommand;
            m_TargetBodyNameGotFocusCommand = null;
            RaisePropertyChanged("TargetBodyNameGotFocusCommand");
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        [DisplayName("TargetBodyNameLostFocusCommand")]
        public System.Windows.Input.ICommand TargetBodyNameLostFocusCommand {
            get { return m_TargetBodyNameLostFocusCommand; }
        }
        private void DestroyTargetBodyNameLostFocusCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand _temp = m_TargetBodyNameLostFocusCommand;
            m_TargetBodyNameLostFocusCommand = null;
            RaisePropertyChanged("TargetBodyNameLostFocusCommand");
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        [DisplayName("AxisOfRotationGotFocusCommand")]
        public System.Windows.Input.ICommand AxisOfRotationGotFocusCommand {
            get { return m_AxisOfRotationGotFocusCommand; }
        }
        private void DestroyAxisOfRotationGotFocusCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand _temp = m_AxisOfRotationGotFocusCommand;
            m_AxisOfRotationGotFocusCommand = null;
            RaisePropertyChanged("AxisOfRotationGotFocusCommand");
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        [DisplayName("AxisOfRotationLostFocusCommand")]
        public System.Windows.Input.ICommand AxisOfRotationLostFocusCommand {
            get { return m_AxisOfRotationLostFocusCommand; }
        }
        /// <summary>
        /// This is the last command teardown registered, so it runs just before the Preview field
        /// teardown.
        /// </summary>
        private void DestroyAxisOfRotationLostFocusCommandProperty() {
            m_InPropertyDestroyer = true;
            ICommand _temp = m_AxisOfRotationLostFocusCommand;
            m_AxisOfRotationLostFocusCommand = null;
            RaisePropertyChanged("AxisOfRotationLostFocusCommand");
            if (_temp is IDisposable) {
                ((IDisposable)_temp).Dispose();
            }
        }
        /// <summary>
        /// Preview is an editable bool view model rather than a plain bool, and the property has no
        /// setter, so the view binds through the object's own members.
        /// </summary>
        [DisplayName("Preview")]
        public EditableBoolViewModel Preview {
            get { return m_Preview; }
        }
        /// <summary>
        /// Field teardowns test for null instead of IDisposable because these view model types are
        /// disposed directly. A second call finds null, raises the notice again and disposes
        /// nothing.
        /// </summary>
        private void DestroyPreviewProperty() {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel _temp = m_Preview;
            m_Preview = null;
            // The notice fires while the old Preview object is still alive, so listeners can
            // unhook from it before it is disposed.
            RaisePropertyChanged("Preview");
            if (_temp != null) {
                _temp.Dispose();
            }
        }
        [DisplayName("Name")]
        public EditableStringViewModel Name {
            get { return m_Name; }
        }
        private void DestroyNameProperty() {
            m_InPropertyDestroyer = true;
            EditableStringViewModel _temp = m_Name;
            m_Name = null;
            RaisePropertyChanged("Name");
            if (_temp != null) {
                _temp.Dispose();
            }
        }
        [DisplayName("TargetBodyName")]
        public EditableStringViewModel TargetBodyName {
            get { return m_TargetBodyName; }
        }
        /// <summary>
        /// Raising TargetBodyName does not refresh EnableCutBoss; only the name TargetBody is in
        /// that key list.
        /// </summary>
        private void DestroyTargetBodyNameProperty() {
            m_InPropertyDestroyer = true;
            EditableStringViewModel _temp = m_TargetBodyName;
            m_TargetBodyName = null;
            RaisePropertyChanged("TargetBodyName");
            if (_temp != null) {
                _temp.Dispose();
            }
        }
        [DisplayName("CreateASingleOperation")]
        public EditableBoolViewModel CreateASingleOperation {
            get { return m_CreateASingleOperation; }
        }
        private void DestroyCreateASingleOperationProperty() {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel _temp = m_CreateASingleOperation;
            m_CreateASingleOperation = null;
            RaisePropertyChanged("CreateASingleOperation");
            if (_temp != null) {
                _temp.Dispose();
            }
        }
        [DisplayName("AxisField")]
        public EditableStringViewModel AxisField {
            get { return m_AxisField; }
        }
        private void DestroyAxisFieldProperty() {
            m_InPropertyDestroyer = true;
            EditableStringViewModel _temp = m_AxisField;
            m_AxisField = null;
            RaisePropertyChanged("AxisField");
            if (_temp != null) {
                _temp.Dispose();
            }
        }
        [DisplayName("StartAngle")]
        public EditableDoubleViewModel StartAngle {
            get { return m_StartAngle; }
        }
        private void DestroyStartAngleProperty() {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel _temp = m_StartAngle;
            m_StartAngle = null;
            RaisePropertyChanged("StartAngle");
            if (_temp != null) {
                _temp.Dispose();
            }
        }
        [DisplayName("EndAngle")]
        public EditableDoubleViewModel EndAngle {
            get { return m_EndAngle; }
        }
        private void DestroyEndAngleProperty() {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel _temp = m_EndAngle;
            m_EndAngle = null;
            RaisePropertyChanged("EndAngle");
            if (_temp != null) {
                _temp.Dispose();
            }
        }
        [DisplayName("ThinWall")]
        public EditableBoolViewModel ThinWall {
            get { return m_ThinWall; }
        }
        private void DestroyThinWallProperty() {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel _temp = m_ThinWall;
            m_ThinWall = null;
            // Raising ThinWall here passes through the override, which adds EnableDirection1 and
            // EnableDirection2 notices after it.
            RaisePropertyChanged("ThinWall");
            if (_temp != null) {
                _temp.Dispose();
            }
        }
        [DisplayName("ThinWallInwardDistance")]
        public EditableDoubleViewModel ThinWallInwardDistance {
            get { return m_ThinWallInwardDistance; }
        }
        private void DestroyThinWallInwardDistanceProperty() {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel _temp = m_ThinWallInwardDistance;
            m_ThinWallInwardDistance = null;
            RaisePropertyChanged("ThinWallInwardDistance");
            if (_temp != null) {
                _temp.Dispose();
            }
        }
        [DisplayName("ThinWallOutwardDistance")]
        public EditableDoubleViewModel ThinWallOutwardDistance {
            get { return m_ThinWallOutwardDistance; }
        }
        private void DestroyThinWallOutwardDistanceProperty() {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel _temp = m_ThinWallOutwardDistance;
            m_ThinWallOutwardDistance = null;
            RaisePropertyChanged("ThinWallOutwardDistance");
            if (_temp != null) {
                _temp.Dispose();
            }
        }
        [DisplayName("DoNotCreateModelHistory")]
        public EditableBoolViewModel DoNotCreateModelHistory {
            get { return m_DoNotCreateModelHistory; }
        }
        private void DestroyDoNotCreateModelHistoryProperty() {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel _temp = m_DoNotCreateModelHistory;
            m_DoNotCreateModelHistory = null;
            RaisePropertyChanged("DoNotCreateModelHistory");
            if (_temp != null) {
                _temp.Dispose();
            }
        }
        /// <summary>
        /// Unlike the other bound properties, this one carries no DisplayName attribute.
        /// </summary>
        public ChainReferenceViewModelCollection SolidChainReferences {
            get { return m_SolidChainReferences; }
        }
        /// <summary>
        /// The collection is disposed after the notice, so a bound list sees null before the
        /// collection is disposed.
        /// </summary>
        private void DestroySolidChainReferencesProperty() {
            m_InPropertyDestroyer = true;
            ChainReferenceViewModelCollection _temp = m_SolidChainReferences;
            m_SolidChainReferences = null;
            // SolidChainReferences is not a key in RaisePropertyChanged, so only this notice is
            // raised.
            RaisePropertyChanged("SolidChainReferences");
            if (_temp != null) {
                _temp.Dispose();
            }
        }
        /// <summary>
        /// Stores the command parameter as given; any int, including a negative one, is accepted
        /// and raised as OperationType.
        /// </summary>
        private void OnSetOperationTypeCommand(int value) {
            OperationType = value;
        }
        /// <summary>
        /// Any int reaches ThinWallDirection unchanged, and the setter then raises the two
        /// direction enable flags through the override.
        /// </summary>
        private void OnSetThinWallDirectionCommand(int value) {
            ThinWallDirection = value;
        }
        /// <summary>
        /// Both branches end in base.Dispose with the same argument, placed in finally so it runs
        /// even if the flag step throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
            if (A_0) {
                try {
                    // A second disposing call finds the flag already set and skips it, yet still
                    // calls the base.
                    if (m_IsDisposed != true) {
                        m_IsDisposed = true;
                    }
                } finally {
                    base.Dispose(A_0);
                }
            } else {

                // On the finalizer path nothing of this class is touched; only the base is called.
                try {

                } finally {
                    base.Dispose(A_0);
                }
            }
        }

        /// <summary>
        /// Backing store for the operation type. It starts at 0 until the command or the setter
        /// changes it.
        /// </summary>
        private int m_OperationType;

        public int OperationType
        {
            get { return m_OperationType; }
            // The setter raises on every assignment, even an unchanged value, so each set also
            // refreshes EnableCutBoss.
            set
            {
                m_OperationType = value;
                RaisePropertyChanged("OperationType");
            }
        }

        /// <summary>
        /// Backing store for the thin wall direction, starting at 0.
        /// </summary>
        private int m_ThinWallDirection;

        public int ThinWallDirection
        {
            get { return m_ThinWallDirection; }
            // Every assignment raises ThinWallDirection and, through the override,
            // EnableDirection1 and EnableDirection2.
            set
            {
                m_ThinWallDirection = value;
                RaisePropertyChanged("ThinWallDirection");
            }
        }
    }
}
