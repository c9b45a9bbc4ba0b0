/*
 * Builds the view model for a solid move dialog around a native ISolidsMoveManager pointer. The
 * base constructors first wrap the pointer in a handle and set up OK, Cancel and Help. This
 * constructor then adds Apply and RevertModel commands that call straight into the native manager,
 * three int-parameter commands that only set GrowMethod, StepMethod or EntityMode, and three
 * editable bool values. Each of these eight members gets a destroyer registered with the base
 * class, which runs them all in one pass on Dispose(true). The three int properties live only on
 * the managed side and report each change through PropertyChanged.
 */
namespace JalnoNor.ViewModels {
    using ManagedUI.Interop;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Windows.Input;
    using System.Windows;
    using System;
    
    public partial class SolidsMoveManagerViewModel : MoveDialogViewModelBase {
        
        private bool m_IsDisposed;
        
        /// <summary>
        /// The base constructors run before this body, so m_spNativeModel already holds the manager
        /// before any command here is built.
        /// </summary>
        public unsafe SolidsMoveManagerViewModel(global::ISolidsMoveManager* pNativeModel) : 
                base(pNativeModel) {
            // The lambdas capture this, not a pointer. Each execution reads NativeModel afresh
            // through the handle rather than using a pointer copied at construction.
            this.m_ApplyCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnApplyCommand());
            this.m_RevertModelCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnRevertModelCommand());
            // The int handed over by DelegateCommand<int> is stored without any check. Executing
            // with 3 sets GrowMethod to 3 and raises PropertyChanged("GrowMethod").
            this.m_SetGrowMethodCommand = new ManagedUI.DelegateCommand<int>((value) => this.OnSetGrowMethodCommand(value));
            this.m_SetStepMethodCommand = new ManagedUI.DelegateCommand<int>((value) => this.OnSetStepMethodCommand(value));
            this.m_SetEntityModeCommand = new ManagedUI.DelegateCommand<int>((value) => this.OnSetEntityModeCommand(value));
            // The three bool view models are built with their default constructor and owned by
            // this instance. The matching destroyers below dispose them.
            this.m_MaintainFilletRadius = new ManagedUI.Interop.EditableBoolViewModel();
            this.m_SnapToAutoCursorPos = new ManagedUI.Interop.EditableBoolViewModel();
            this.m_RepairFaces = new ManagedUI.Interop.EditableBoolViewModel();
            // Registration order is invocation order at disposal. The OK, Cancel and Help
            // destroyers from MoveDialogViewModelBase's constructor run first, then these eight
            // from Apply to RepairFaces. Registering the same method twice is ignored by
            // RegisterPropertyDestroyer.
            this.RegisterPropertyDestroyer(this.DestroyApplyCommandProperty);
            this.RegisterPropertyDestroyer(this.DestroyRevertModelCommandProperty);
            this.RegisterPropertyDestroyer(this.DestroySetGrowMethodCommandProperty);
            this.RegisterPropertyDestroyer(this.DestroySetStepMethodCommandProperty);
            this.RegisterPropertyDestroyer(this.DestroySetEntityModeCommandProperty);
            this.RegisterPropertyDestroyer(this.DestroyMaintainFilletRadiusProperty);
            this.RegisterPropertyDestroyer(this.DestroySnapToAutoCursorPosProperty);
            this.RegisterPropertyDestroyer(this.DestroyRepairFacesProperty);
        }
        
        private System.Windows.Input.ICommand m_ApplyCommand;
        
        /// <summary>
        /// Called from the base OnDispose, which takes the destroyer list only once. The field is
        /// nulled before PropertyChanged, so a binding that re-reads ApplyCommand gets null instead
        /// of a disposed command.
        /// </summary>
        private void DestroyApplyCommandProperty() {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand destroyed = this.m_ApplyCommand;
            this.m_ApplyCommand = null;
            this.RaisePropertyChanged("ApplyCommand");
            // The command is disposed only if it implements IDisposable. Otherwise the as-cast
            // yields null and the old reference is simply released.
            System.IDisposable disposable = (destroyed as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            // KeepAlive holds this view model reachable until the old command has been disposed,
            // after the last field access above.
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("ApplyCommand")]
        public System.Windows.Input.ICommand ApplyCommand {
            get {
                return this.m_ApplyCommand;
            }
        }
        
        private System.Windows.Input.ICommand m_RevertModelCommand;
        
        /// <summary>
        /// Same teardown as the Apply command. Once it has run, RevertModelCommand returns null.
        /// </summary>
        private void DestroyRevertModelCommandProperty() {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand destroyed = this.m_RevertModelCommand;
            this.m_RevertModelCommand = null;
            this.RaisePropertyChanged("RevertModelCommand");
            System.IDisposable disposable = (destroyed as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("RevertModelCommand")]
        public System.Windows.Input.ICommand RevertModelCommand {
            get {
                return this.m_RevertModelCommand;
            }
        }
        
        private System.Windows.Input.ICommand m_SetGrowMethodCommand;
        
        /// <summary>
        /// Same teardown as the Apply command. Afterwards SetGrowMethodCommand returns null while
        /// GrowMethod keeps its last value.
        /// </summary>
        private void DestroySetGrowMethodCommandProperty() {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand destroyed = this.m_SetGrowMethodCommand;
            this.m_SetGrowMethodCommand = null;
            this.RaisePropertyChanged("SetGrowMethodCommand");
            System.IDisposable disposable = (destroyed as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("SetGrowMethodCommand")]
        public System.Windows.Input.ICommand SetGrowMethodCommand {
            get {
                return this.m_SetGrowMethodCommand;
            }
        }
        
        private System.Windows.Input.ICommand m_SetStepMethodCommand;
        
        /// <summary>
        /// Same teardown. StepMethod stays readable after the command that sets it is gone.
        /// </summary>
        private void DestroySetStepMethodCommandProperty() {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand destroyed = this.m_SetStepMethodCommand;
            this.m_SetStepMethodCommand = null;
            this.RaisePropertyChanged("SetStepMethodCommand");
            System.IDisposable disposable = (destroyed as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("SetStepMethodCommand")]
        public System.Windows.Input.ICommand SetStepMethodCommand {
            get {
                return this.m_SetStepMethodCommand;
            }
        }
        
        private System.Windows.Input.ICommand m_SetEntityModeCommand;
        
        /// <summary>
        /// Same teardown. EntityMode stays readable after the command that sets it is gone.
        /// </summary>
        private void DestroySetEntityModeCommandProperty() {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand destroyed = this.m_SetEntityModeCommand;
            this.m_SetEntityModeCommand = null;
            this.RaisePropertyChanged("SetEntityModeCommand");
            System.IDisposable disposable = (destroyed as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("SetEntityModeCommand")]
        public System.Windows.Input.ICommand SetEntityModeCommand {
            get {
                return this.m_SetEntityModeCommand;
            }
        }
        
        private ManagedUI.Interop.EditableBoolViewModel m_MaintainFilletRadius;
        
        [DisplayNameAttribute("MaintainFilletRadius")]
        public ManagedUI.Interop.EditableBoolViewModel MaintainFilletRadius {
            get {
                return this.m_MaintainFilletRadius;
            }
        }
        
        /// <summary>
        /// An EditableBoolViewModel is IDisposable, so no cast test is needed. A field already null
        /// skips the call.
        /// </summary>
        private void DestroyMaintainFilletRadiusProperty() {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel destroyed = this.m_MaintainFilletRadius;
            this.m_MaintainFilletRadius = null;
            this.RaisePropertyChanged("MaintainFilletRadius");
            if ((destroyed != null)) {
                destroyed.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        private ManagedUI.Interop.EditableBoolViewModel m_SnapToAutoCursorPos;
        
        [DisplayNameAttribute("SnapToAutoCursorPos")]
        public ManagedUI.Interop.EditableBoolViewModel SnapToAutoCursorPos {
            get {
                return this.m_SnapToAutoCursorPos;
            }
        }
        
        /// <summary>
        /// Same as the MaintainFilletRadius teardown. SnapToAutoCursorPos reads null afterwards.
        /// </summary>
        private void DestroySnapToAutoCursorPosProperty() {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel destroyed = this.m_SnapToAutoCursorPos;
            this.m_SnapToAutoCursorPos = null;
            this.RaisePropertyChanged("SnapToAutoCursorPos");
            if ((destroyed != null)) {
                destroyed.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        private ManagedUI.Interop.EditableBoolViewModel m_RepairFaces;
        
        [DisplayNameAttribute("RepairFaces")]
        public ManagedUI.Interop.EditableBoolViewModel RepairFaces {
            get {
                return this.m_RepairFaces;
            }
        }
        
        /// <summary>
        /// Same teardown. RepairFaces reads null afterwards.
        /// </summary>
        private void DestroyRepairFacesProperty() {
            this.m_InPropertyDestroyer = true;
            ManagedUI.Interop.EditableBoolViewModel destroyed = this.m_RepairFaces;
            this.m_RepairFaces = null;
            this.RaisePropertyChanged("RepairFaces");
            if ((destroyed != null)) {
                destroyed.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Goes through the GrowMethod setter so the change is announced. Writing m_GrowMethod
        /// directly would skip PropertyChanged.
        /// </summary>
        private void OnSetGrowMethodCommand(int value) {
            this.GrowMethod = value;
        }
        
        private void OnSetStepMethodCommand(int value) {
            this.StepMethod = value;
        }
        
        private void OnSetEntityModeCommand(int value) {
            this.EntityMode = value;
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
            // The first true call sets the flag. Every true call then reaches
            // MoveDialogViewModelBase.Dispose and, below it, SolidsMoveViewModelBase, where the
            // destroyers run and the handles are disposed.
            if (A_0) {
                try {
                    if ((this.m_IsDisposed == false)) {
                        this.m_IsDisposed = true;
                    }
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                // Finalizer path: nothing is released at this level, and the call only forwards to
                // the base.
                try {
                }
                finally {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Stays 0 until a command or caller sets it; no range is enforced on the value.
        /// </summary>
        private int m_EntityMode;

        public int EntityMode
        {
            get { return m_EntityMode; }
            set
            {
                // Stores the value unchecked and raises PropertyChanged on every set, even when
                // the new value equals the old one.
                m_EntityMode = value;
                RaisePropertyChanged("EntityMode");
            }
        }

        private int m_GrowMethod;

        public int GrowMethod
        {
            get { return m_GrowMethod; }
            set
            {
                // Same pattern as EntityMode: the value is stored unchecked and
                // PropertyChanged("GrowMethod") is raised on every set.
                m_GrowMethod = value;
                RaisePropertyChanged("GrowMethod");
            }
        }

        private int m_StepMethod;

        public int StepMethod
        {
            get { return m_StepMethod; }
            set
            {
                // Same pattern: the value is stored unchecked and PropertyChanged("StepMethod") is
                // raised on every set.
                m_StepMethod = value;
                RaisePropertyChanged("StepMethod");
            }
        }
    }
}
