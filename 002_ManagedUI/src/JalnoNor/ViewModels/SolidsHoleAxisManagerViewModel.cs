/*
 * Holds the state of a dialog that makes hole axes: its commands, its editable option view models,
 * three plain bound values, and the two enums those values use. Each command and option field has
 * a Destroy…Property method that clears the field, announces the change and only then disposes the
 * old object, so bound views see null before the object is torn down. The three command handlers
 * turn a command parameter into CirclesLocation, PointsLocation or DefineOperationBy, and each of
 * those setters raises PropertyChanged. The nested EditableOrientationViewModel turns native
 * collection items into Orientation values for the standard and recent lists its base keeps.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
    public partial class SolidsHoleAxisManagerViewModel : SolidsDialogViewModel2
    {
        /// <summary>
        /// Set by the first Dispose(true); the base disposal still runs on every later call,
        /// because the flag guards nothing else.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Exposed read-only through the matching properties below; the only writes shown here are
        /// the Destroy methods setting them to null.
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
        /// Each option view model is disposed through a direct IDisposable cast in its Destroy
        /// method, unlike the commands, which are disposed only when they implement IDisposable.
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
        /// Uses the nested EditableOrientationViewModel, so disposing it also runs the
        /// EditableValueBase disposal that detaches its native observers.
        /// </summary>
        private EditableOrientationViewModel m_OrientationBy;
        private EditableDoubleViewModel m_ExtendAxisTop;
        private EditableDoubleViewModel m_ExtendAxisBottom;
        private EditableDoubleViewModel m_VectorLength;
        private EditableBoolViewModel m_UseNewAttributes;
        private EditableIntViewModel m_Level;
        private EditableColorViewModel m_ResultColor;

        /// <summary>
        /// The display name matches the string that DestroyOKNewCommandProperty passes to
        /// RaisePropertyChanged, so both refer to the same binding name.
        /// </summary>
        [DisplayName("OKNewCommand")]
        public ICommand OKNewCommand
        {
            get { return m_OKNewCommand; }
        }

        /// <summary>
        /// Tears down one command slot in a fixed order: mark that a destroyer is running, clear
        /// the field, notify listeners, dispose the old command.
        /// </summary>
        private void DestroyOKNewCommandProperty()
        {
            // Nothing in these Destroy methods clears this flag again, so it stays true once any
            // one of them has run.
            m_InPropertyDestroyer = true;
            // The old command is copied to a local first, so it can still be disposed after the
            // field has been cleared.
            ICommand command = m_OKNewCommand;
            m_OKNewCommand = null;
            // Raised after clearing, so a binding that reads the property again gets null rather
            // than the command that is about to be disposed.
            RaisePropertyChanged("OKNewCommand");
            // A null field or a command without IDisposable gives null here, and the disposal step
            // is skipped.
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        [DisplayName("SetPointsLocationCommand")]
        public ICommand SetPointsLocationCommand
        {
            get { return m_SetPointsLocationCommand; }
        }

        /// <summary>
        /// Same order as DestroyOKNewCommandProperty: clear, notify, then dispose only if the
        /// command implements IDisposable.
        /// </summary>
        private void DestroySetPointsLocationCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SetPointsLocationCommand;
            m_SetPointsLocationCommand = null;
            RaisePropertyChanged("SetPointsLocationCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        [DisplayName("SetCirclesLocationCommand")]
        public ICommand SetCirclesLocationCommand
        {
            get { return m_SetCirclesLocationCommand; }
        }

        /// <summary>
        /// Same clear-notify-dispose order, applied to the circles location command.
        /// </summary>
        private void DestroySetCirclesLocationCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SetCirclesLocationCommand;
            m_SetCirclesLocationCommand = null;
            RaisePropertyChanged("SetCirclesLocationCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        [DisplayName("EnumDefineOperationByCommand")]
        public ICommand EnumDefineOperationByCommand
        {
            get { return m_EnumDefineOperationByCommand; }
        }

        /// <summary>
        /// Same clear-notify-dispose order, applied to the operation type command.
        /// </summary>
        private void DestroyEnumDefineOperationByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_EnumDefineOperationByCommand;
            m_EnumDefineOperationByCommand = null;
            RaisePropertyChanged("EnumDefineOperationByCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        [DisplayName("SelectAllHolesCommand")]
        public ICommand SelectAllHolesCommand
        {
            get { return m_SelectAllHolesCommand; }
        }

        /// <summary>
        /// Same clear-notify-dispose order, applied to the select-all-holes command.
        /// </summary>
        private void DestroySelectAllHolesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAllHolesCommand;
            m_SelectAllHolesCommand = null;
            RaisePropertyChanged("SelectAllHolesCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        [DisplayName("SelectColorCommand")]
        public ICommand SelectColorCommand
        {
            get { return m_SelectColorCommand; }
        }

        /// <summary>
        /// Same clear-notify-dispose order, applied to the color command.
        /// </summary>
        private void DestroySelectColorCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectColorCommand;
            m_SelectColorCommand = null;
            RaisePropertyChanged("SelectColorCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        [DisplayName("SelectLevelCommand")]
        public ICommand SelectLevelCommand
        {
            get { return m_SelectLevelCommand; }
        }

        /// <summary>
        /// Same clear-notify-dispose order, applied to the level command.
        /// </summary>
        private void DestroySelectLevelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectLevelCommand;
            m_SelectLevelCommand = null;
            RaisePropertyChanged("SelectLevelCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        [DisplayName("SelectAxisCommand")]
        public ICommand SelectAxisCommand
        {
            get { return m_SelectAxisCommand; }
        }

        /// <summary>
        /// Same clear-notify-dispose order, applied to the axis command.
        /// </summary>
        private void DestroySelectAxisCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_SelectAxisCommand;
            m_SelectAxisCommand = null;
            RaisePropertyChanged("SelectAxisCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// Option version of the teardown: the null check covers a slot that was never filled, and
        /// the direct cast requires the view model to be IDisposable.
        /// </summary>
        private void DestroyAllowSplitHolesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel viewModel = m_AllowSplitHoles;
            m_AllowSplitHoles = null;
            RaisePropertyChanged("AllowSplitHoles");
            if (viewModel != null)
            {
                ((IDisposable)viewModel).Dispose();
            }
        }

        private void DestroyAllowTaperedHolesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel viewModel = m_AllowTaperedHoles;
            m_AllowTaperedHoles = null;
            RaisePropertyChanged("AllowTaperedHoles");
            if (viewModel != null)
            {
                ((IDisposable)viewModel).Dispose();
            }
        }

        private void DestroyAllowMultipleSolidBodiesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel viewModel = m_AllowMultipleSolidBodies;
            m_AllowMultipleSolidBodies = null;
            RaisePropertyChanged("AllowMultipleSolidBodies");
            if (viewModel != null)
            {
                ((IDisposable)viewModel).Dispose();
            }
        }

        private void DestroyAxisLinesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel viewModel = m_AxisLines;
            m_AxisLines = null;
            RaisePropertyChanged("AxisLines");
            if (viewModel != null)
            {
                ((IDisposable)viewModel).Dispose();
            }
        }

        private void DestroyJoinCoaxialProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel viewModel = m_JoinCoaxial;
            m_JoinCoaxial = null;
            RaisePropertyChanged("JoinCoaxial");
            if (viewModel != null)
            {
                ((IDisposable)viewModel).Dispose();
            }
        }

        private void DestroyPointsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel viewModel = m_Points;
            m_Points = null;
            RaisePropertyChanged("Points");
            if (viewModel != null)
            {
                ((IDisposable)viewModel).Dispose();
            }
        }

        private void DestroyIncludeBlindHolesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel viewModel = m_IncludeBlindHoles;
            m_IncludeBlindHoles = null;
            RaisePropertyChanged("IncludeBlindHoles");
            if (viewModel != null)
            {
                ((IDisposable)viewModel).Dispose();
            }
        }

        private void DestroyCirclesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel viewModel = m_Circles;
            m_Circles = null;
            RaisePropertyChanged("Circles");
            if (viewModel != null)
            {
                ((IDisposable)viewModel).Dispose();
            }
        }

        /// <summary>
        /// Disposing this value runs the nested Dispose chain, which detaches the standard and
        /// recent value observers before it releases their handles.
        /// </summary>
        private void DestroyOrientationByProperty()
        {
            m_InPropertyDestroyer = true;
            EditableOrientationViewModel viewModel = m_OrientationBy;
            m_OrientationBy = null;
            RaisePropertyChanged("OrientationBy");
            if (viewModel != null)
            {
                ((IDisposable)viewModel).Dispose();
            }
        }

        /// <summary>
        /// Same clear-notify-dispose order for the top extension value.
        /// </summary>
        private void DestroyExtendAxisTopProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel viewModel = m_ExtendAxisTop;
            m_ExtendAxisTop = null;
            RaisePropertyChanged("ExtendAxisTop");
            if (viewModel != null)
            {
                ((IDisposable)viewModel).Dispose();
            }
        }

        private void DestroyExtendAxisBottomProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel viewModel = m_ExtendAxisBottom;
            m_ExtendAxisBottom = null;
            RaisePropertyChanged("ExtendAxisBottom");
            if (viewModel != null)
            {
                ((IDisposable)viewModel).Dispose();
            }
        }

        private void DestroyVectorLengthProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel viewModel = m_VectorLength;
            m_VectorLength = null;
            RaisePropertyChanged("VectorLength");
            if (viewModel != null)
            {
                ((IDisposable)viewModel).Dispose();
            }
        }

        private void DestroyUseNewAttributesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel viewModel = m_UseNewAttributes;
            m_UseNewAttributes = null;
            RaisePropertyChanged("UseNewAttributes");
            if (viewModel != null)
            {
                ((IDisposable)viewModel).Dispose();
            }
        }

        /// <summary>
        /// Same clear-notify-dispose order for the level value; the int view model is disposed
        /// through a direct cast.
        /// </summary>
        private void DestroyLevelProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel viewModel = m_Level;
            m_Level = null;
            RaisePropertyChanged("Level");
            if (viewModel != null)
            {
                ((IDisposable)viewModel).Dispose();
            }
        }

        /// <summary>
        /// Same clear-notify-dispose order for the result color value.
        /// </summary>
        private void DestroyResultColorProperty()
        {
            m_InPropertyDestroyer = true;
            EditableColorViewModel viewModel = m_ResultColor;
            m_ResultColor = null;
            RaisePropertyChanged("ResultColor");
            if (viewModel != null)
            {
                ((IDisposable)viewModel).Dispose();
            }
        }

        /// <summary>
        /// Stores the parameter unchecked; for example, 2 sets PointsLocation to 2 and raises
        /// PropertyChanged("PointsLocation").
        /// </summary>
        private void OnSetPointsLocationCommand(int value)
        {
            PointsLocation = value;
        }

        private void OnSetCirclesLocationCommand(int value)
        {
            CirclesLocation = value;
        }

        /// <summary>
        /// Enum.Parse is case-sensitive here: "SpotDrill" gives 1, "Hole" gives 0, and "spotdrill"
        /// or an empty string throws ArgumentException. A numeric string such as "1" also parses.
        /// </summary>
        private void OnEnumDefineOperationByCommand(string value)
        {
            DefineOperationBy = (OperationType)Enum.Parse(typeof(OperationType), value);
        }

        /// <summary>
        /// Sets the local flag and then always passes disposal up the chain; the finally makes the
        /// base disposal run even if the try block throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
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
                // On the finalizer path no managed state is touched here; only the base is called.
                base.Dispose(false);
            }
        }

        public partial class EditableOrientationViewModel : EditableOrientationBase
        {
            /// <summary>
            /// Set by the first Dispose(true); it does not stop base.Dispose from running again on
            /// a repeated call.
            /// </summary>
            private bool m_IsDisposed;

            /// <summary>
            /// Same pattern as the outer Dispose: mark the flag, then in a finally call the base,
            /// which reaches the EditableValueBase observer release.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing)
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
                    base.Dispose(false);
                }
            }
        /// <summary>
        /// The int read is cast without checking, so a native 7 would add an Orientation with no
        /// named member; 1 adds Cplane.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<Orientation> collection, NativeLayouts.NativeValue* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((Orientation)(*(int*)spValue));
        }

        /// <summary>
        /// ObservableCollection.Remove takes out only the first equal entry and does nothing when
        /// the value is absent.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<Orientation> collection, NativeLayouts.NativeValue* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((Orientation)(*(int*)spValue));
        }
        }

        /// <summary>
        /// The underlying numbers are the ones that OnEnumDefineOperationByCommand accepts as
        /// numeric strings.
        /// </summary>
        public enum OperationType
        {
            Hole = 0,
            SpotDrill = 1,
        }

        /// <summary>
        /// Hole = 0 and SpotDrill = 1 are the only named members; any other number parses to an
        /// unnamed value.
        /// </summary>
        public enum Orientation
        {
            FirstPick = 0,
            Cplane = 1,
            Axis = 2,
        }

        /// <summary>
        /// Backs CirclesLocation; it is written by OnSetCirclesLocationCommand and by the setter
        /// directly.
        /// </summary>
        private int m_CirclesLocation;

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public int CirclesLocation
        {
            get { return m_CirclesLocation; }
            set
            {
                m_CirclesLocation = value;
                RaisePropertyChanged("CirclesLocation");
            }
        }

        private OperationType m_DefineOperationBy;

        /// <summary>
        /// Raises DefineOperationBy on every set, including the sets that come from
        /// OnEnumDefineOperationByCommand.
        /// </summary>
        public OperationType DefineOperationBy
        {
            get { return m_DefineOperationBy; }
            set
            {
                m_DefineOperationBy = value;
                RaisePropertyChanged("DefineOperationBy");
            }
        }

        private int m_PointsLocation;

        /// <summary>
        /// Like CirclesLocation, it raises on every set with no range check.
        /// </summary>
        public int PointsLocation
        {
            get { return m_PointsLocation; }
            set
            {
                m_PointsLocation = value;
                RaisePropertyChanged("PointsLocation");
            }
        }
    }
}
