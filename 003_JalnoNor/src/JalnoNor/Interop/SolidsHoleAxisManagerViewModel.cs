/*
 * Presents a native hole-axis manager to a data-binding layer as eight commands and fourteen
 * editor objects. The constructor creates all of them, and every one is stored through a private
 * setter that raises PropertyChanged and then disposes whatever it replaced. Five commands call
 * straight into NativeModel. The other three run private handlers that set PointsLocation,
 * CirclesLocation or DefineOperationBy, which are plain managed fields and are not sent to
 * NativeModel. Each setter that receives a non-null value registers a lambda pointing back at
 * itself with the base class, so calling that lambda with null later clears the property and
 * disposes its object.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using JalnoNor.Interop;
using App.NativeLayouts;

namespace JalnoNor.Interop
{
    public partial class SolidsHoleAxisManagerViewModel : ViewModelBase
    {
        /// <summary>
        /// Set by the first disposing call to Dispose.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Command backing fields; each is written only by its property's private setter, so
        /// replacing a command always goes through the notify-then-dispose sequence.
        /// </summary>
        private ICommand m_OKNewCommand;
        private ICommand m_SetPointsLocationCommand;
        private ICommand m_SetCirclesLocationCommand;
        private ICommand m_EnumDefineOperationByCommand;
        private ICommand m_SelectAllHolesCommand;
        private ICommand m_SelectColorCommand;
        private ICommand m_SelectLevelCommand;
        private ICommand m_SelectAxisCommand;

        /// <summary>
        /// Editor backing fields; like the command fields, each changes only through its setter,
        /// which disposes the editor it replaces.
        /// </summary>
        private EditableBoolViewModel m_AllowSplitHoles;
        private EditableBoolViewModel m_AllowTaperedHoles;
        private EditableBoolViewModel m_AllowMultipleSolidBodies;
        private EditableBoolViewModel m_AxisLines;
        private EditableBoolViewModel m_JoinCoaxial;
        private EditableBoolViewModel m_Points;
        private EditableBoolViewModel m_IncludeBlindHoles;
        private EditableBoolViewModel m_Circles;
        /// <summary>
        /// Uses the nested EditableOrientationViewModel type rather than one of the shared editor
        /// types.
        /// </summary>
        private EditableOrientationViewModel m_OrientationBy;
        private EditableDoubleViewModel m_ExtendAxisTop;
        private EditableDoubleViewModel m_ExtendAxisBottom;
        private EditableDoubleViewModel m_VectorLength;
        private EditableBoolViewModel m_UseNewAttributes;
        private EditableIntViewModel m_Level;

        /// <summary>
        /// Passes the native pointer to the base and then fills every command and editor property
        /// through its setter. Each field is still null at that point, so no assignment disposes
        /// anything; each one only registers its destroyer and raises PropertyChanged.
        /// </summary>
        public unsafe SolidsHoleAxisManagerViewModel(global::ISolidsHoleAxisManager* pNativeModel) : base(pNativeModel)
        {
            // OK and the four Select commands take no parameter and forward directly to the
            // matching NativeModel method.
            OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            // The two location commands take an int parameter, and their handlers only store it in
            // PointsLocation or CirclesLocation.
            SetPointsLocationCommand = new ManagedUI.DelegateCommand<int>(value => OnSetPointsLocationCommand(value));
            SetCirclesLocationCommand = new ManagedUI.DelegateCommand<int>(value => OnSetCirclesLocationCommand(value));
            // Receives the enum member as a string, for example "SpotDrill", which
            // OnEnumDefineOperationByCommand parses into DefineOperationBy.
            EnumDefineOperationByCommand = new ManagedUI.DelegateCommand<string>(value => OnEnumDefineOperationByCommand(value));
            SelectAllHolesCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectAllHolesCommand());
            SelectColorCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectColorCommand());
            SelectLevelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectLevelCommand());
            SelectAxisCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectAxisCommand());
            // Each editor starts as a fresh instance; since its field is still null, the setter
            // disposes nothing.
            AllowSplitHoles = new EditableBoolViewModel();
            AllowTaperedHoles = new EditableBoolViewModel();
            AllowMultipleSolidBodies = new EditableBoolViewModel();
            AxisLines = new EditableBoolViewModel();
            JoinCoaxial = new EditableBoolViewModel();
            Points = new EditableBoolViewModel();
            IncludeBlindHoles = new EditableBoolViewModel();
            Circles = new EditableBoolViewModel();
            // The host hands over no orientation object, so it starts at its default over a null
            // native pointer.
            OrientationBy = new EditableOrientationViewModel(null);
            // ExtendAxisTop, ExtendAxisBottom and VectorLength get double editors and Level gets
            // an int editor; each setter registers through the destroyer method that matches its
            // type.
            ExtendAxisTop = new EditableDoubleViewModel();
            ExtendAxisBottom = new EditableDoubleViewModel();
            VectorLength = new EditableDoubleViewModel();
            UseNewAttributes = new EditableBoolViewModel();
            Level = new EditableIntViewModel();
        }

        /// <summary>
        /// The member names are the strings OnEnumDefineOperationByCommand accepts, matched
        /// case-sensitively; 0 and 1 are the values DefineOperationBy holds.
        /// </summary>
        public enum OperationType
        {
            Hole = 0,
            SpotDrill = 1,
        }

        public enum Orientation
        {
            FirstPick = 0,
            Cplane = 1,
            Axis = 2,
        }

        /// <summary>
        /// Editor type used only for OrientationBy; beyond construction and disposal, its behaviour
        /// comes from AssignValueEditor.
        /// </summary>
        public class EditableOrientationViewModel : global::ManagedUI.Interop.AssignValueEditor
        {
            private bool m_IsDisposed;

            /// <summary>
            /// Only forwards the native pointer to AssignValueEditor; a null pointer goes through
            /// without any check.
            /// </summary>
            public unsafe EditableOrientationViewModel(global::ISolidsHoleAxisManager.IEditableOrientation* pNativeModel)
                : base(pNativeModel)
            {
            }

            /// <summary>
            /// A disposing call sets the flag once, and the finally guarantees that
            /// AssignValueEditor's Dispose(true) runs. A non-disposing call releases nothing here
            /// and passes false straight to the base.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool dispose)
            {
                if (dispose)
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
                else
                {
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(false);
                    }
                }
            }
        }

        /// <summary>
        /// DisplayName gives component-model consumers the name "OKNew", while PropertyChanged uses
        /// the real property name.
        /// </summary>
        [DisplayName("OKNew")]
        public ICommand OKNewCommand
        {
            get { return m_OKNewCommand; }
            // Order matters here: the new command is stored and announced before the old one is
            // disposed, so a handler reading the property during PropertyChanged never gets the
            // disposed command. Assigning the instance already held skips both the notification
            // and the disposal.
            private set
            {
                // Registration comes before the change check, so every non-null assignment adds
                // another registration, even when the value equals the current one.
                if (value != null)
                {
                    RegisterCommandDestroyer(v => OKNewCommand = v);
                }
                var lastVal = m_OKNewCommand;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_OKNewCommand = value;
                    RaisePropertyChanged(nameof(OKNewCommand));
                    // ICommand does not extend IDisposable, so the old command is disposed only if
                    // its runtime type implements it; otherwise it is just dropped.
                    var disposableValue = disposableOldVal as IDisposable;
                    if (disposableValue != null)
                    {
                        disposableValue.Dispose();
                    }
                }
                // Keeps this object reachable until the setter ends, so it cannot be collected in
                // the middle of an update.
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SetPointsLocation")]
        public ICommand SetPointsLocationCommand
        {
            get { return m_SetPointsLocationCommand; }
            // A null value, such as a destroyer passes, clears the field and disposes the old
            // command without registering anything new.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => SetPointsLocationCommand = v);
                }
                var lastVal = m_SetPointsLocationCommand;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_SetPointsLocationCommand = value;
                    RaisePropertyChanged(nameof(SetPointsLocationCommand));
                    var disposableValue = disposableOldVal as IDisposable;
                    if (disposableValue != null)
                    {
                        disposableValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SetCirclesLocation")]
        public ICommand SetCirclesLocationCommand
        {
            get { return m_SetCirclesLocationCommand; }
            // Assigning null twice does no harm: the second call finds both references null and
            // goes straight to KeepAlive.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => SetCirclesLocationCommand = v);
                }
                var lastVal = m_SetCirclesLocationCommand;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_SetCirclesLocationCommand = value;
                    RaisePropertyChanged(nameof(SetCirclesLocationCommand));
                    var disposableValue = disposableOldVal as IDisposable;
                    if (disposableValue != null)
                    {
                        disposableValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("EnumDefineOperationBy")]
        public ICommand EnumDefineOperationByCommand
        {
            get { return m_EnumDefineOperationByCommand; }
            // Replacing this command does not reset DefineOperationBy; the last parsed value
            // remains.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => EnumDefineOperationByCommand = v);
                }
                var lastVal = m_EnumDefineOperationByCommand;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_EnumDefineOperationByCommand = value;
                    RaisePropertyChanged(nameof(EnumDefineOperationByCommand));
                    var disposableValue = disposableOldVal as IDisposable;
                    if (disposableValue != null)
                    {
                        disposableValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SelectAllHoles")]
        public ICommand SelectAllHolesCommand
        {
            get { return m_SelectAllHolesCommand; }
            // Like every command setter here, each non-null assignment makes one more
            // RegisterCommandDestroyer call.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => SelectAllHolesCommand = v);
                }
                var lastVal = m_SelectAllHolesCommand;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_SelectAllHolesCommand = value;
                    RaisePropertyChanged(nameof(SelectAllHolesCommand));
                    var disposableValue = disposableOldVal as IDisposable;
                    if (disposableValue != null)
                    {
                        disposableValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SelectColor")]
        public ICommand SelectColorCommand
        {
            get { return m_SelectColorCommand; }
            // Same sequence as the other commands: store, raise PropertyChanged, then dispose the
            // previous command if it is disposable.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => SelectColorCommand = v);
                }
                var lastVal = m_SelectColorCommand;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_SelectColorCommand = value;
                    RaisePropertyChanged(nameof(SelectColorCommand));
                    var disposableValue = disposableOldVal as IDisposable;
                    if (disposableValue != null)
                    {
                        disposableValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SelectLevel")]
        public ICommand SelectLevelCommand
        {
            get { return m_SelectLevelCommand; }
            // Bound to the native OnSelectLevelCommand; it is separate from the Level editor,
            // which holds an int value.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => SelectLevelCommand = v);
                }
                var lastVal = m_SelectLevelCommand;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_SelectLevelCommand = value;
                    RaisePropertyChanged(nameof(SelectLevelCommand));
                    var disposableValue = disposableOldVal as IDisposable;
                    if (disposableValue != null)
                    {
                        disposableValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SelectAxis")]
        public ICommand SelectAxisCommand
        {
            get { return m_SelectAxisCommand; }
            // Also raises PropertyChanged when set to null, so bindings see the command disappear.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => SelectAxisCommand = v);
                }
                var lastVal = m_SelectAxisCommand;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_SelectAxisCommand = value;
                    RaisePropertyChanged(nameof(SelectAxisCommand));
                    var disposableValue = disposableOldVal as IDisposable;
                    if (disposableValue != null)
                    {
                        disposableValue.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Editor setters follow the command pattern but register through
        /// RegisterBoolPropertyDestroyer. They cast the old editor straight to IDisposable instead
        /// of testing it with as, so any non-null old editor is treated as disposable.
        /// </summary>
        public EditableBoolViewModel AllowSplitHoles
        {
            get { return m_AllowSplitHoles; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(v => AllowSplitHoles = v);
                }
                var lastVal = m_AllowSplitHoles;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_AllowSplitHoles = value;
                    RaisePropertyChanged(nameof(AllowSplitHoles));
                    // Disposal comes after PropertyChanged, so a binding can still detach from the
                    // old editor while that editor is alive.
                    if (disposableOldVal != null)
                    {
                        ((IDisposable)(disposableOldVal)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel AllowTaperedHoles
        {
            get { return m_AllowTaperedHoles; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(v => AllowTaperedHoles = v);
                }
                var lastVal = m_AllowTaperedHoles;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_AllowTaperedHoles = value;
                    RaisePropertyChanged(nameof(AllowTaperedHoles));
                    if (disposableOldVal != null)
                    {
                        ((IDisposable)(disposableOldVal)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A repeated non-null assignment of the same editor adds another registration but raises
        /// no notification and disposes nothing.
        /// </summary>
        public EditableBoolViewModel AllowMultipleSolidBodies
        {
            get { return m_AllowMultipleSolidBodies; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(v => AllowMultipleSolidBodies = v);
                }
                var lastVal = m_AllowMultipleSolidBodies;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_AllowMultipleSolidBodies = value;
                    RaisePropertyChanged(nameof(AllowMultipleSolidBodies));
                    if (disposableOldVal != null)
                    {
                        ((IDisposable)(disposableOldVal)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel AxisLines
        {
            get { return m_AxisLines; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(v => AxisLines = v);
                }
                var lastVal = m_AxisLines;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_AxisLines = value;
                    RaisePropertyChanged(nameof(AxisLines));
                    if (disposableOldVal != null)
                    {
                        ((IDisposable)(disposableOldVal)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Clearing with null raises PropertyChanged and leaves the property null until a new
        /// editor is assigned.
        /// </summary>
        public EditableBoolViewModel JoinCoaxial
        {
            get { return m_JoinCoaxial; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(v => JoinCoaxial = v);
                }
                var lastVal = m_JoinCoaxial;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_JoinCoaxial = value;
                    RaisePropertyChanged(nameof(JoinCoaxial));
                    if (disposableOldVal != null)
                    {
                        ((IDisposable)(disposableOldVal)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel Points
        {
            get { return m_Points; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(v => Points = v);
                }
                var lastVal = m_Points;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_Points = value;
                    RaisePropertyChanged(nameof(Points));
                    if (disposableOldVal != null)
                    {
                        ((IDisposable)(disposableOldVal)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Same bool-editor pattern; the old editor's Dispose runs only after the new one is
        /// visible to listeners.
        /// </summary>
        public EditableBoolViewModel IncludeBlindHoles
        {
            get { return m_IncludeBlindHoles; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(v => IncludeBlindHoles = v);
                }
                var lastVal = m_IncludeBlindHoles;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_IncludeBlindHoles = value;
                    RaisePropertyChanged(nameof(IncludeBlindHoles));
                    if (disposableOldVal != null)
                    {
                        ((IDisposable)(disposableOldVal)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel Circles
        {
            get { return m_Circles; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(v => Circles = v);
                }
                var lastVal = m_Circles;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_Circles = value;
                    RaisePropertyChanged(nameof(Circles));
                    if (disposableOldVal != null)
                    {
                        ((IDisposable)(disposableOldVal)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Registers through RegisterOrientationPropertyDestroyer, which no other property here
        /// uses. Disposing the old value runs EditableOrientationViewModel.Dispose and, through it,
        /// AssignValueEditor's.
        /// </summary>
        public EditableOrientationViewModel OrientationBy
        {
            get { return m_OrientationBy; }
            private set
            {
                if (value != null)
                {
                    RegisterOrientationPropertyDestroyer(v => OrientationBy = v);
                }
                var lastVal = m_OrientationBy;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_OrientationBy = value;
                    RaisePropertyChanged(nameof(OrientationBy));
                    if (disposableOldVal != null)
                    {
                        ((IDisposable)(disposableOldVal)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Double editors register through RegisterDoublePropertyDestroyer, and all three follow
        /// the same replace-then-dispose order.
        /// </summary>
        public EditableDoubleViewModel ExtendAxisTop
        {
            get { return m_ExtendAxisTop; }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(v => ExtendAxisTop = v);
                }
                var lastVal = m_ExtendAxisTop;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_ExtendAxisTop = value;
                    RaisePropertyChanged(nameof(ExtendAxisTop));
                    if (disposableOldVal != null)
                    {
                        ((IDisposable)(disposableOldVal)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel ExtendAxisBottom
        {
            get { return m_ExtendAxisBottom; }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(v => ExtendAxisBottom = v);
                }
                var lastVal = m_ExtendAxisBottom;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_ExtendAxisBottom = value;
                    RaisePropertyChanged(nameof(ExtendAxisBottom));
                    if (disposableOldVal != null)
                    {
                        ((IDisposable)(disposableOldVal)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Clearing this property disposes its editor; whatever value that editor held is not
        /// copied anywhere.
        /// </summary>
        public EditableDoubleViewModel VectorLength
        {
            get { return m_VectorLength; }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(v => VectorLength = v);
                }
                var lastVal = m_VectorLength;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_VectorLength = value;
                    RaisePropertyChanged(nameof(VectorLength));
                    if (disposableOldVal != null)
                    {
                        ((IDisposable)(disposableOldVal)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Same registration as the other bool editors, through RegisterBoolPropertyDestroyer.
        /// </summary>
        public EditableBoolViewModel UseNewAttributes
        {
            get { return m_UseNewAttributes; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(v => UseNewAttributes = v);
                }
                var lastVal = m_UseNewAttributes;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_UseNewAttributes = value;
                    RaisePropertyChanged(nameof(UseNewAttributes));
                    if (disposableOldVal != null)
                    {
                        ((IDisposable)(disposableOldVal)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The only int editor, registered through RegisterIntPropertyDestroyer.
        /// </summary>
        public EditableIntViewModel Level
        {
            get { return m_Level; }
            private set
            {
                if (value != null)
                {
                    RegisterIntPropertyDestroyer(v => Level = v);
                }
                var lastVal = m_Level;
                if (!ReferenceEquals(lastVal, value))
                {
                    var disposableOldVal = lastVal;
                    m_Level = value;
                    RaisePropertyChanged(nameof(Level));
                    if (disposableOldVal != null)
                    {
                        ((IDisposable)(disposableOldVal)).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Stores the command parameter unchanged; there is no range check, so any int, including a
        /// negative one, reaches PointsLocation and raises PropertyChanged.
        /// </summary>
        private void OnSetPointsLocationCommand(int value)
        {
            PointsLocation = value;
        }

        /// <summary>
        /// Same as the points handler, for CirclesLocation.
        /// </summary>
        private void OnSetCirclesLocationCommand(int value)
        {
            CirclesLocation = value;
        }

        private void OnEnumDefineOperationByCommand(string value)
        {
            // Enum.Parse matches member names case-sensitively and also accepts numbers.
            // "SpotDrill" or "1" gives SpotDrill, "Hole" or "0" gives Hole, and "7" gives
            // (OperationType)7 without an error. "spotdrill" or an unknown name throws
            // ArgumentException, null throws ArgumentNullException, and in both cases
            // DefineOperationBy stays unchanged.
            DefineOperationBy = (OperationType)Enum.Parse(typeof(OperationType), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The flag is set only on the first disposing call, but the finally runs
        /// base.Dispose(true) on every disposing call, including repeated ones.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool dispose)
        {
            if (dispose)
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
            else
            {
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
        /// Managed-only state with no native backing; the setter raises PropertyChanged on every
        /// assignment, even when the value has not changed.
        /// </summary>
        private int m_PointsLocation;

        public int PointsLocation
        {
            get { return m_PointsLocation; }
            set { m_PointsLocation = value; RaisePropertyChanged("PointsLocation"); }
        }

        /// <summary>
        /// Starts at zero and changes only through its setter or SetCirclesLocationCommand.
        /// </summary>
        private int m_CirclesLocation;

        public int CirclesLocation
        {
            get { return m_CirclesLocation; }
            set { m_CirclesLocation = value; RaisePropertyChanged("CirclesLocation"); }
        }

        /// <summary>
        /// Starts as Hole, the enum's zero value, until the command or the setter assigns another
        /// value.
        /// </summary>
        private OperationType m_DefineOperationBy;

        public OperationType DefineOperationBy
        {
            get { return m_DefineOperationBy; }
            // These setters pass the property name as a string literal rather than nameof, so
            // renaming a property means updating its literal too.
            set { m_DefineOperationBy = value; RaisePropertyChanged("DefineOperationBy"); }
        }
    }
}
