/*
 * Exposes a native wireframe modify-at-intersection manager to a WPF-style binding layer as
 * commands and editable values. The constructor hands the native pointer to the base class. It
 * then assigns each command and value object through its property setter, and every non-null
 * assignment registers a setter lambda with the base, so disposal can later push null back through
 * that same setter. Most commands forward straight to a native handler through NativeModel, while
 * SetModifyBy is parsed here into ModifyAction and stored in ModifyBy. Each setter raises
 * PropertyChanged and then disposes the object it replaced, so one teardown pass releases
 * everything.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using JalnoNor.Interop;
using MCCoreBase.ViewModels.Entity;

namespace JalnoNor.Interop
{
    public partial class WireframeModifyAtIntersectionManagerViewModel : NativeModelViewModelBase3
    {
        /// <summary>
        /// Choices for ModifyBy, with the default values Trim = 0, Break = 1 and CreateOnlyPoints =
        /// 2. OnSetModifyByCommand maps a command parameter to them by member name.
        /// </summary>
        public enum ModifyAction
        {
            Trim,
            Break,
            CreateOnlyPoints
        }

        /// <summary>
        /// Set by Dispose(true). It is a separate field from the base class's private flag of the
        /// same name.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Command backing fields. Each is written only through its property setter, which is what
        /// lets the base reach it during disposal.
        /// </summary>
        private ICommand m_OKNewCommand;

        private ICommand m_SetModifyByCommand;

        private ICommand m_RemoveEntityCommand;

        private ICommand m_AddEntityCommand;

        private ICommand m_ReselectAllCommand;

        private ICommand m_SelectionListGotFocusCommand;

        private ICommand m_SelectionListLostFocusCommand;

        private ICommand m_SurfaceSolidMeshNameGotFocusCommand;

        private ICommand m_SurfaceSolidMeshNameLostFocusCommand;

        private ICommand m_ReselectSurfaceSolidMeshCommand;

        private ICommand m_ReselectSectionToKeepCommand;

        /// <summary>
        /// Value editors created in the constructor and set back to null during disposal.
        /// </summary>
        private EditableBoolViewModel m_CreatePointsAtTrim;

        private EditableBoolViewModel m_CreatePointsAtBreak;

        private EditableStringViewModel m_SurfaceSolidMeshName;

        private EntityReferenceViewModelCollection m_EntityReferences;

        /// <summary>
        /// The base stores the native pointer before any command exists, and each lambda reads
        /// NativeModel only when the command executes, not when it is built. Assigning through the
        /// properties rather than the fields is what registers each destroyer; a direct field write
        /// would leave that object out of the disposal pass.
        /// </summary>
        public unsafe WireframeModifyAtIntersectionManagerViewModel(IWireframeModifyAtIntersectionManager* pNativeModel)
            : base(pNativeModel)
        {
            // OK maps one-to-one to the native OnOKCommand, and every parameterless command below
            // forwards the same way to its own native handler.
            OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            // The only command that takes a parameter: a string from the view, handled in managed
            // code rather than forwarded.
            SetModifyByCommand = new ManagedUI.DelegateCommand<string>(value => OnSetModifyByCommand(value));
            RemoveEntityCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveEntityCommand());
            AddEntityCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddEntityCommand());
            ReselectAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectAllCommand());
            SelectionListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectionListGotFocusCommand());
            SelectionListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectionListLostFocusCommand());
            SurfaceSolidMeshNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSurfaceSolidMeshNameGotFocusCommand());
            SurfaceSolidMeshNameLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSurfaceSolidMeshNameLostFocusCommand());
            ReselectSurfaceSolidMeshCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectSurfaceSolidMeshCommand());
            ReselectSectionToKeepCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectSectionToKeepCommand());
            // The two bool options and the name field start as newly constructed editors; nothing
            // here copies values from the native model into them.
            CreatePointsAtTrim = new EditableBoolViewModel();
            CreatePointsAtBreak = new EditableBoolViewModel();
            SurfaceSolidMeshName = new EditableStringViewModel();
            // The host fills the selected entities.
            EntityReferences = new EntityReferenceViewModelCollection();
        }

        /// <summary>
        /// The display name drops the Command suffix; every command property below follows this
        /// pattern.
        /// </summary>
        [DisplayName("OKNew")]
        public ICommand OKNewCommand
        {
            get
            {
                return m_OKNewCommand;
            }
            // A non-null value registers a lambda that re-enters this setter. When the base later
            // invokes it with null, the field becomes null, PropertyChanged fires, and the old
            // command is disposed if it implements IDisposable. Each non-null assignment adds
            // another registration, so on teardown the second call finds the field already null
            // and changes nothing.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => OKNewCommand = command);
                }
                // Reference comparison: assigning the instance already held raises no notification
                // and disposes nothing.
                if (m_OKNewCommand != value)
                {
                    System.Windows.Input.ICommand oldModel = m_OKNewCommand;
                    m_OKNewCommand = value;
                    // Handlers run synchronously here, before the replaced command is disposed on
                    // the next line.
                    RaisePropertyChanged("OKNewCommand");
                    (oldModel as IDisposable)?.Dispose();
                }
                // Keeps this instance reachable until the setter finishes; every setter and method
                // in this class ends this way.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The view supplies a string parameter that must name a ModifyAction member, such as
        /// "Trim".
        /// </summary>
        [DisplayName("SetModifyBy")]
        public ICommand SetModifyByCommand
        {
            get
            {
                return m_SetModifyByCommand;
            }
            // Registers with the same multicast command chain as OKNewCommand, so one null
            // invocation clears both.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SetModifyByCommand = command);
                }
                if (m_SetModifyByCommand != value)
                {
                    System.Windows.Input.ICommand oldModel = m_SetModifyByCommand;
                    m_SetModifyByCommand = value;
                    RaisePropertyChanged("SetModifyByCommand");
                    (oldModel as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Remove and Add change the selection on the native side; the managed EntityReferences
        /// collection is not touched here.
        /// </summary>
        [DisplayName("RemoveEntity")]
        public ICommand RemoveEntityCommand
        {
            get
            {
                return m_RemoveEntityCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => RemoveEntityCommand = command);
                }
                if (m_RemoveEntityCommand != value)
                {
                    System.Windows.Input.ICommand oldModel = m_RemoveEntityCommand;
                    m_RemoveEntityCommand = value;
                    RaisePropertyChanged("RemoveEntityCommand");
                    (oldModel as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("AddEntity")]
        public ICommand AddEntityCommand
        {
            get
            {
                return m_AddEntityCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => AddEntityCommand = command);
                }
                if (m_AddEntityCommand != value)
                {
                    System.Windows.Input.ICommand oldModel = m_AddEntityCommand;
                    m_AddEntityCommand = value;
                    RaisePropertyChanged("AddEntityCommand");
                    (oldModel as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Reselect commands only forward to native handlers; any change to the bound editors comes
        /// from the host, not from these lambdas.
        /// </summary>
        [DisplayName("ReselectAll")]
        public ICommand ReselectAllCommand
        {
            get
            {
                return m_ReselectAllCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ReselectAllCommand = command);
                }
                if (m_ReselectAllCommand != value)
                {
                    System.Windows.Input.ICommand oldModel = m_ReselectAllCommand;
                    m_ReselectAllCommand = value;
                    RaisePropertyChanged("ReselectAllCommand");
                    (oldModel as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Paired focus commands let the native manager know when the selection list gains or loses
        /// keyboard focus.
        /// </summary>
        [DisplayName("SelectionListGotFocus")]
        public ICommand SelectionListGotFocusCommand
        {
            get
            {
                return m_SelectionListGotFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SelectionListGotFocusCommand = command);
                }
                if (m_SelectionListGotFocusCommand != value)
                {
                    System.Windows.Input.ICommand oldModel = m_SelectionListGotFocusCommand;
                    m_SelectionListGotFocusCommand = value;
                    RaisePropertyChanged("SelectionListGotFocusCommand");
                    (oldModel as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SelectionListLostFocus")]
        public ICommand SelectionListLostFocusCommand
        {
            get
            {
                return m_SelectionListLostFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SelectionListLostFocusCommand = command);
                }
                if (m_SelectionListLostFocusCommand != value)
                {
                    System.Windows.Input.ICommand oldModel = m_SelectionListLostFocusCommand;
                    m_SelectionListLostFocusCommand = value;
                    RaisePropertyChanged("SelectionListLostFocusCommand");
                    (oldModel as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The same focus pairing as the selection list, for the surface/solid/mesh name field.
        /// </summary>
        [DisplayName("SurfaceSolidMeshNameGotFocus")]
        public ICommand SurfaceSolidMeshNameGotFocusCommand
        {
            get
            {
                return m_SurfaceSolidMeshNameGotFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SurfaceSolidMeshNameGotFocusCommand = command);
                }
                if (m_SurfaceSolidMeshNameGotFocusCommand != value)
                {
                    System.Windows.Input.ICommand oldModel = m_SurfaceSolidMeshNameGotFocusCommand;
                    m_SurfaceSolidMeshNameGotFocusCommand = value;
                    RaisePropertyChanged("SurfaceSolidMeshNameGotFocusCommand");
                    (oldModel as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SurfaceSolidMeshNameLostFocus")]
        public ICommand SurfaceSolidMeshNameLostFocusCommand
        {
            get
            {
                return m_SurfaceSolidMeshNameLostFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SurfaceSolidMeshNameLostFocusCommand = command);
                }
                if (m_SurfaceSolidMeshNameLostFocusCommand != value)
                {
                    System.Windows.Input.ICommand oldModel = m_SurfaceSolidMeshNameLostFocusCommand;
                    m_SurfaceSolidMeshNameLostFocusCommand = value;
                    RaisePropertyChanged("SurfaceSolidMeshNameLostFocusCommand");
                    (oldModel as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ReselectSurfaceSolidMesh")]
        public ICommand ReselectSurfaceSolidMeshCommand
        {
            get
            {
                return m_ReselectSurfaceSolidMeshCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ReselectSurfaceSolidMeshCommand = command);
                }
                if (m_ReselectSurfaceSolidMeshCommand != value)
                {
                    System.Windows.Input.ICommand oldModel = m_ReselectSurfaceSolidMeshCommand;
                    m_ReselectSurfaceSolidMeshCommand = value;
                    RaisePropertyChanged("ReselectSurfaceSolidMeshCommand");
                    (oldModel as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ReselectSectionToKeep")]
        public ICommand ReselectSectionToKeepCommand
        {
            get
            {
                return m_ReselectSectionToKeepCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ReselectSectionToKeepCommand = command);
                }
                if (m_ReselectSectionToKeepCommand != value)
                {
                    System.Windows.Input.ICommand oldModel = m_ReselectSectionToKeepCommand;
                    m_ReselectSectionToKeepCommand = value;
                    RaisePropertyChanged("ReselectSectionToKeepCommand");
                    (oldModel as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Bool editors register through RegisterBoolPropertyDestroyer rather than the command
        /// chain. They are therefore reset in the list pass, after every command has already been
        /// nulled.
        /// </summary>
        public EditableBoolViewModel CreatePointsAtTrim
        {
            get
            {
                return m_CreatePointsAtTrim;
            }
            private set
            {
                if (value != null)
                {
                    // Passing null back through this lambda sets the field to null, raises
                    // CreatePointsAtTrim, and disposes the old editor if it implements
                    // IDisposable.
                    RegisterBoolPropertyDestroyer(model => CreatePointsAtTrim = model);
                }
                if (m_CreatePointsAtTrim != value)
                {
                    EditableBoolViewModel oldModel = m_CreatePointsAtTrim;
                    m_CreatePointsAtTrim = value;
                    RaisePropertyChanged("CreatePointsAtTrim");
                    (oldModel as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel CreatePointsAtBreak
        {
            get
            {
                return m_CreatePointsAtBreak;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(model => CreatePointsAtBreak = model);
                }
                if (m_CreatePointsAtBreak != value)
                {
                    EditableBoolViewModel oldModel = m_CreatePointsAtBreak;
                    m_CreatePointsAtBreak = value;
                    RaisePropertyChanged("CreatePointsAtBreak");
                    (oldModel as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The string editor has its own typed registration. Disposal passes null through
        /// DynamicInvoke, which this reference-typed parameter accepts.
        /// </summary>
        public EditableStringViewModel SurfaceSolidMeshName
        {
            get
            {
                return m_SurfaceSolidMeshName;
            }
            private set
            {
                if (value != null)
                {
                    RegisterStringPropertyDestroyer(model => SurfaceSolidMeshName = model);
                }
                if (m_SurfaceSolidMeshName != value)
                {
                    EditableStringViewModel oldModel = m_SurfaceSolidMeshName;
                    m_SurfaceSolidMeshName = value;
                    RaisePropertyChanged("SurfaceSolidMeshName");
                    (oldModel as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The constructor assigns Trim, Break, the name and this collection in that order. Because
        /// list registrations run in insertion order, this collection is reset last.
        /// </summary>
        public EntityReferenceViewModelCollection EntityReferences
        {
            get
            {
                return m_EntityReferences;
            }
            private set
            {
                if (value != null)
                {
                    RegisterEntityReferencesDestroyer(model => EntityReferences = model);
                }
                if (m_EntityReferences != value)
                {
                    EntityReferenceViewModelCollection oldModel = m_EntityReferences;
                    m_EntityReferences = value;
                    RaisePropertyChanged("EntityReferences");
                    (oldModel as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Parses the view's string into ModifyAction by member name, case-sensitively: "Break"
        /// yields ModifyAction.Break (1). Enum.Parse also accepts a numeric string, so "2" gives
        /// CreateOnlyPoints. A null value throws ArgumentNullException and an unknown name throws
        /// ArgumentException, leaving ModifyBy unchanged.
        /// </summary>
        private void OnSetModifyByCommand(string value)
        {
            ModifyBy = ((ModifyAction)Enum.Parse(typeof(ModifyAction), value));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// With false, the base is called inside finally and does nothing further. With true, this
        /// class marks its own flag and then always lets the base run its teardown. A second
        /// Dispose(true) skips the flag but still reaches base.Dispose(true), which runs
        /// DestroyProperties again.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (!A_0)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
            else
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Defaults to Trim, the enum's zero value, until SetModifyBy runs or the setter is called.
        /// </summary>
        private ModifyAction m_ModifyBy;

        public ModifyAction ModifyBy
        {
            get { return m_ModifyBy; }
            // Unlike the other properties, this setter has no equality check, so every assignment
            // raises PropertyChanged, even when the value is the same.
            set { m_ModifyBy = value; RaisePropertyChanged("ModifyBy"); }
        }
    }
}
