/*
 * Extends the dialog view model with eight more commands, an integer OriginalSurface value and
 * three editable sub-view-models, all backed by the same native ISolidsFromSurfacesManager
 * pointer. Seven of the new commands call a handler on the native manager, while
 * SetOriginalSurfaceCommand stays in managed code and only stores its integer argument. Every
 * command and sub-view-model setter registers itself with the base class. On Dispose(true) the
 * base calls each registered setter with null, so old values are disposed and PropertyChanged
 * fires for each. The base constructor chain runs before this constructor, so the inherited OK,
 * Cancel and Help commands are registered ahead of the ones added here.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;

namespace JalnoNor.Interop {
    public partial class SolidsFromSurfacesManagerViewModel : SolidsFromSurfacesDialogViewModel {

        /// <summary>
        /// OKNewCommand calls the same native OnOKCommand as the inherited OKCommand, so both
        /// bindings reach one handler.
        /// </summary>
        [DisplayName("OKNew")]
        public ICommand OKNewCommand {
            get { return this.m_OKNewCommand; }
            private set {
                // Registration happens on each non-null set, even when the value is unchanged. A
                // repeated entry is harmless, because a second null set finds the field already
                // null and the equality check below skips it.
                if (value != null)
                    RegisterCommandDestroyer(command => this.OKNewCommand = command);
                // Only a real change raises PropertyChanged and disposes the previous command;
                // assigning the current value again does nothing apart from the registration
                // above.
                if (m_OKNewCommand != value) {
                    ICommand oldValue = m_OKNewCommand;
                    m_OKNewCommand = value;
                    RaisePropertyChanged("OKNewCommand");
                    var id = oldValue as IDisposable;
                    if (id != null)
                        id.Dispose();
                }
                // Keeps this object, and so its native handle, reachable until the setter has
                // finished.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Bound with an integer command parameter; see OnSetOriginalSurfaceCommand for where the
        /// value goes.
        /// </summary>
        [DisplayName("SetOriginalSurface")]
        public ICommand SetOriginalSurfaceCommand {
            get { return this.m_SetOriginalSurfaceCommand; }
            private set {
                if (value != null)
                    RegisterCommandDestroyer(command => this.SetOriginalSurfaceCommand = command);
                if (m_SetOriginalSurfaceCommand != value) {
                    ICommand oldValue = m_SetOriginalSurfaceCommand;
                    m_SetOriginalSurfaceCommand = value;
                    RaisePropertyChanged("SetOriginalSurfaceCommand");
                    var id = oldValue as IDisposable;
                    if (id != null)
                        id.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Like the other native-backed commands, the lambda resolves NativeModel at execution
        /// time, so it uses whatever pointer the handle holds then.
        /// </summary>
        [DisplayName("RemoveEntity")]
        public ICommand RemoveEntityCommand {
            get { return this.m_RemoveEntityCommand; }
            private set {
                if (value != null)
                    RegisterCommandDestroyer(command => this.RemoveEntityCommand = command);
                if (m_RemoveEntityCommand != value) {
                    ICommand oldValue = m_RemoveEntityCommand;
                    m_RemoveEntityCommand = value;
                    RaisePropertyChanged("RemoveEntityCommand");
                    var id = oldValue as IDisposable;
                    if (id != null)
                        id.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("AddSelection")]
        public ICommand AddSelectionCommand {
            get { return this.m_AddSelectionCommand; }
            private set {
                if (value != null)
                    RegisterCommandDestroyer(command => this.AddSelectionCommand = command);
                if (m_AddSelectionCommand != value) {
                    ICommand oldValue = m_AddSelectionCommand;
                    m_AddSelectionCommand = value;
                    RaisePropertyChanged("AddSelectionCommand");
                    var id = oldValue as IDisposable;
                    if (id != null)
                        id.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ReselectAll")]
        public ICommand ReselectAllCommand {
            get { return this.m_ReselectAllCommand; }
            private set {
                if (value != null)
                    RegisterCommandDestroyer(command => this.ReselectAllCommand = command);
                if (m_ReselectAllCommand != value) {
                    ICommand oldValue = m_ReselectAllCommand;
                    m_ReselectAllCommand = value;
                    RaisePropertyChanged("ReselectAllCommand");
                    var id = oldValue as IDisposable;
                    if (id != null)
                        id.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SelectColor")]
        public ICommand SelectColorCommand {
            get { return this.m_SelectColorCommand; }
            private set {
                if (value != null)
                    RegisterCommandDestroyer(command => this.SelectColorCommand = command);
                if (m_SelectColorCommand != value) {
                    ICommand oldValue = m_SelectColorCommand;
                    m_SelectColorCommand = value;
                    RaisePropertyChanged("SelectColorCommand");
                    var id = oldValue as IDisposable;
                    if (id != null)
                        id.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// ListGotFocusCommand and ListLostFocusCommand take no parameter, and each forwards to its
        /// own native handler.
        /// </summary>
        [DisplayName("ListGotFocus")]
        public ICommand ListGotFocusCommand {
            get { return this.m_ListGotFocusCommand; }
            private set {
                if (value != null)
                    RegisterCommandDestroyer(command => this.ListGotFocusCommand = command);
                if (m_ListGotFocusCommand != value) {
                    ICommand oldValue = m_ListGotFocusCommand;
                    m_ListGotFocusCommand = value;
                    RaisePropertyChanged("ListGotFocusCommand");
                    var id = oldValue as IDisposable;
                    if (id != null)
                        id.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ListLostFocus")]
        public ICommand ListLostFocusCommand {
            get { return this.m_ListLostFocusCommand; }
            private set {
                if (value != null)
                    RegisterCommandDestroyer(command => this.ListLostFocusCommand = command);
                if (m_ListLostFocusCommand != value) {
                    ICommand oldValue = m_ListLostFocusCommand;
                    m_ListLostFocusCommand = value;
                    RaisePropertyChanged("ListLostFocusCommand");
                    var id = oldValue as IDisposable;
                    if (id != null)
                        id.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Sub-view-model setters differ from the command setters: each type has its own Register
        /// method, and the old value is disposed directly because these types expose Dispose.
        /// </summary>
        public EditableBoolViewModel CreateCurvesOnEdges {
            get { return this.m_CreateCurvesOnEdges; }
            private set {
                if ((value != null))
                    RegisterBoolPropertyDestroyer(property => this.CreateCurvesOnEdges = property);
                if ((m_CreateCurvesOnEdges != value)) {
                    EditableBoolViewModel oldValue = m_CreateCurvesOnEdges;
                    m_CreateCurvesOnEdges = value;
                    RaisePropertyChanged("CreateCurvesOnEdges");
                    // The null check matters on the first assignment, when the field still holds
                    // its default null.
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel EdgeTolerance {
            get { return this.m_EdgeTolerance; }
            private set {
                if ((value != null))
                    RegisterDoublePropertyDestroyer(property => this.EdgeTolerance = property);
                if ((m_EdgeTolerance != value)) {
                    EditableDoubleViewModel oldValue = m_EdgeTolerance;
                    m_EdgeTolerance = value;
                    RaisePropertyChanged("EdgeTolerance");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unlike the command chain, these registrations go into the base's list of delegates,
        /// which disposal invokes through DynamicInvoke.
        /// </summary>
        public EntityReferenceViewModelCollection EntityReferences {
            get { return this.m_EntityReferences; }
            private set {
                if ((value != null))
                    RegisterEntityReferencesDestroyer(property => this.EntityReferences = property);
                if ((m_EntityReferences != value)) {
                    EntityReferenceViewModelCollection oldValue = m_EntityReferences;
                    m_EntityReferences = value;
                    RaisePropertyChanged("EntityReferences");
                    if (oldValue != null) {
                        oldValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Set once by Dispose(true) in this class; the base keeps its own separate flag.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_OKNewCommand;
        private ICommand m_SetOriginalSurfaceCommand;
        private ICommand m_RemoveEntityCommand;
        private ICommand m_AddSelectionCommand;
        private ICommand m_ReselectAllCommand;
        private ICommand m_SelectColorCommand;
        private ICommand m_ListGotFocusCommand;
        private ICommand m_ListLostFocusCommand;

        private EditableBoolViewModel m_CreateCurvesOnEdges;
        private EditableDoubleViewModel m_EdgeTolerance;
        private EntityReferenceViewModelCollection m_EntityReferences;

        /// <summary>
        /// The base constructors have already registered OK, Cancel and Help. Each assignment below
        /// goes through its private setter, so the chain ends up with eleven command setters and
        /// the list with three sub-view-model setters.
        /// </summary>
        public unsafe SolidsFromSurfacesManagerViewModel(ISolidsFromSurfacesManager* pNativeModel)
            : base(pNativeModel) {
            OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            // The generic DelegateCommand<int> passes the command parameter to
            // OnSetOriginalSurfaceCommand instead of calling the native manager.
            SetOriginalSurfaceCommand = new ManagedUI.DelegateCommand<int>(value => OnSetOriginalSurfaceCommand(value));
            RemoveEntityCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveEntityCommand());
            AddSelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddSelectionCommand());
            ReselectAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectAllCommand());
            SelectColorCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectColorCommand());
            ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
            ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
            // The three sub-view-models start empty; nothing here connects them to the native
            // manager.
            CreateCurvesOnEdges = new EditableBoolViewModel();
            EdgeTolerance = new EditableDoubleViewModel();
            EntityReferences = new EntityReferenceViewModelCollection();
        }

        /// <summary>
        /// Goes through the OriginalSurface setter so binders are notified: for a parameter of 3,
        /// OriginalSurface becomes 3 and PropertyChanged fires with "OriginalSurface".
        /// </summary>
        private void OnSetOriginalSurfaceCommand(int value) {
            this.OriginalSurface = value;
        }

        // Protected implementation of Dispose pattern. 

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // With disposing true, the flag is set only on the first call. The finally block makes
            // sure base.Dispose(true) still runs, which clears all registered commands and
            // sub-view-models and releases the native handles.
            if (disposing) {
                try {
                    if (!this.m_IsDisposed) {
                        this.m_IsDisposed = true;
                    }
                } finally {
                    base.Dispose(true);
                }
            } else {
                // With disposing false nothing is released here; the call just passes through.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Plain managed state with no destroyer registration, since an int needs no disposal.
        /// </summary>
        private int m_OriginalSurface;

        public int OriginalSurface
        {
            get { return m_OriginalSurface; }
            // Unlike the other setters there is no equality check, so PropertyChanged fires on
            // every assignment, including one that repeats the current value.
            set { m_OriginalSurface = value; RaisePropertyChanged("OriginalSurface"); }
        }
    }
}
