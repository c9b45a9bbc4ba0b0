/*
 * Backs a disassemble dialog with nine commands, eleven editable value holders and three plain
 * state values: OperationType, PlacementBy and IncrementLevelsBy. Parameterless commands call
 * straight into the native model. Typed commands convert their parameter and store it locally.
 * Every command and holder is assigned through a private setter, which registers a write-back
 * lambda with the base and swaps the value through SetProperty. Setting PlacementBy also raises a
 * notification for EnableMoveToLevels through the RaisePropertyChanged override. Reading
 * EnableMoveToLevels while placement is AtOrigin forces the level options to fixed values.
 */
namespace JalnoNor.Interop
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Collections.Generic;
    using ManagedUI.Interop;
    using MCCoreBase.Interop;
    using System.Windows.Input;

    /// <summary>
    /// Manages model for Solids Disassemble dialog
    /// </summary>
    public partial class SolidsDisassembleManagerViewModel : DialogViewModel2
    {
        #region Private

        #region Fields used by Properties

        /// <summary>
        /// Command backing fields. Each is written only by its property's private setter, which
        /// keeps destroyer registration, notification and disposal of the replaced command
        /// together.
        /// </summary>
        private ICommand m_ApplyCommand;
        private ICommand m_SetOperationTypeCommand;
        private ICommand m_EnumPlacementByCommand;
        private ICommand m_SelectPlaneCommand;
        private ICommand m_SelectStartPointCommand;
        private ICommand m_SelectBaseLevelCommand;
        private ICommand m_EnumIncrementLevelsByCommand;
        private ICommand m_FaceColorSampleCommand;
        private ICommand m_FaceColorDialogCommand;
        /// <summary>
        /// Value holders created once in the constructor. EnableMoveToLevels writes
        /// m_UseLevels.Value and m_IncrementLevelNumbers.Value directly, so those two must be
        /// non-null whenever that getter runs.
        /// </summary>
        private ManagedUI.Interop.EditableStringViewModel m_PlaneName;
        private ManagedUI.Interop.EditableBoolViewModel m_DisplayBoundingBox;
        private ManagedUI.Interop.EditableDoubleViewModel m_Spacing;
        private ManagedUI.Interop.EditableStringViewModel m_StartPoint;
        private ManagedUI.Interop.EditableBoolViewModel m_SortByThickness;
        private ManagedUI.Interop.EditableBoolViewModel m_UseLevels;
        private ManagedUI.Interop.EditableIntViewModel m_BaseLevel;
        private ManagedUI.Interop.EditableBoolViewModel m_IncrementLevelNumbers;
        private ManagedUI.Interop.EditableBoolViewModel m_MoveWireframe;
        private ManagedUI.Interop.EditableBoolViewModel m_CreateViewsheets;
        private ManagedUI.Interop.EditableBoolViewModel m_UseFaceColor;

        #endregion // Fields used by Properties

        /// <summary>
        /// Every assignment below passes a non-null value, so each property registers exactly one
        /// destroyer here, and all commands and holders exist before any binding reads them.
        /// </summary>
        public unsafe SolidsDisassembleManagerViewModel(ISolidsDisassembleManager* pNativeModel)
            : base(pNativeModel)
        {
            // The native model decides what Apply does. The lambda only forwards the call when the
            // command executes.
            ApplyCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnApplyCommand());
            // The int parameter goes to a local handler rather than to the native model.
            SetOperationTypeCommand = new ManagedUI.DelegateCommand<int>(value => OnSetOperationTypeCommand(value));
            // The string parameter is parsed by OnEnumPlacementByCommand, so a bad name fails when
            // the command executes, not here.
            EnumPlacementByCommand = new ManagedUI.DelegateCommand<string>(value => OnEnumPlacementByCommand(value));
            SelectPlaneCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectPlaneCommand());
            SelectStartPointCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectStartPointCommand());
            SelectBaseLevelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectBaseLevelCommand());
            // Works like EnumPlacementByCommand, but parses into LevelIncrementStrategy.
            EnumIncrementLevelsByCommand = new ManagedUI.DelegateCommand<string>(value => OnEnumIncrementLevelsByCommand(value));
            FaceColorSampleCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnFaceColorSampleCommand());
            FaceColorDialogCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnFaceColorDialogCommand());
            // The holders start in their default state. Nothing in this constructor copies values
            // from the native model into them.
            PlaneName = new ManagedUI.Interop.EditableStringViewModel();
            DisplayBoundingBox = new ManagedUI.Interop.EditableBoolViewModel();
            Spacing = new ManagedUI.Interop.EditableDoubleViewModel();
            StartPoint = new ManagedUI.Interop.EditableStringViewModel();
            SortByThickness = new ManagedUI.Interop.EditableBoolViewModel();
            UseLevels = new ManagedUI.Interop.EditableBoolViewModel();
            BaseLevel = new ManagedUI.Interop.EditableIntViewModel();
            IncrementLevelNumbers = new ManagedUI.Interop.EditableBoolViewModel();
            MoveWireframe = new ManagedUI.Interop.EditableBoolViewModel();
            CreateViewsheets = new ManagedUI.Interop.EditableBoolViewModel();
            UseFaceColor = new ManagedUI.Interop.EditableBoolViewModel();
        }

        #region Private Methods

        /// <summary>
        /// Stores a new value, raises the change notification and disposes the replaced value.
        /// </summary>
        private void SetProperty<T>(T value, ref T field, string propertyName) where T : class
        {
            // Compares by reference, not by value. A new holder with equal contents still counts
            // as a change, which notifies listeners and disposes the old holder.
            T oldValue = field;
            if (!ReferenceEquals(oldValue, value))
            {
                field = value;
                RaisePropertyChanged(propertyName);
                // The old value is disposed only after listeners have been told to rebind, and
                // only if it implements IDisposable.
                IDisposable disposable = oldValue as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        #endregion // Private Methods

        #endregion // Private

        #region Public

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">Name of the property that changed</param>
        public override void RaisePropertyChanged(string propertyName)
        {
            // The base notification goes out first, then any notifications that depend on it.
            base.RaisePropertyChanged(propertyName);
            // The list is rebuilt on every call and holds only "PlacementBy". To make another
            // property refresh EnableMoveToLevels, add its name here.
            List<string> relatedPropertyNotifications = new List<string>();
            relatedPropertyNotifications.Add("PlacementBy");
            if (relatedPropertyNotifications.Contains(propertyName))
            {
                // Re-enters this override with "EnableMoveToLevels", which is not in the list, so
                // the recursion stops after one extra event. Example: PlacementBy = Manual raises
                // "PlacementBy" and then "EnableMoveToLevels".
                RaisePropertyChanged("EnableMoveToLevels");
            }
        }

        #region Commands
        #region ApplyCommand
        /// <summary>
        /// DisplayName gives the label that ComponentModel-based tools show for this command.
        /// </summary>
        [DisplayName("Apply")]
        public ICommand ApplyCommand
        {
            get { return m_ApplyCommand ; }
            private set
            {
                // The check skips registration when null is assigned, so clearing a command does
                // not add another destroyer.
                if (value != null)
                {
                    RegisterCommandDestroyer((Action<ICommand>) (
                        (ICommand command) => this.ApplyCommand = command ));
                }
                // Same swap as in the other setters: notify, then dispose the replaced command if
                // it is disposable.
                SetProperty(value, ref m_ApplyCommand, "ApplyCommand");
            }
        }

        #endregion // ApplyCommand
        #region SetOperationTypeCommand
        [DisplayName("SetOperationType")]
        public ICommand SetOperationTypeCommand
        {
            get { return m_SetOperationTypeCommand ; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((Action<ICommand>) (
                        (ICommand command) => this.SetOperationTypeCommand = command ));
                }
                SetProperty(value, ref m_SetOperationTypeCommand, "SetOperationTypeCommand");
            }
        }

        /// <summary>
        /// Runs the SetOperationTypeCommand command
        /// </summary>
        /// <param name="value">Integer (int) command parameter</param>
        private void OnSetOperationTypeCommand(int value)
        {
            // No range check. Any int is stored, and the setter raises "OperationType" even when
            // the value is unchanged.
            OperationType = value;
        }
        #endregion // SetOperationTypeCommand
        #region EnumPlacementByCommand
        [DisplayName("EnumPlacementBy")]
        public ICommand EnumPlacementByCommand
        {
            get { return m_EnumPlacementByCommand ; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((Action<ICommand>) (
                        (ICommand command) => this.EnumPlacementByCommand = command ));
                }
                SetProperty(value, ref m_EnumPlacementByCommand, "EnumPlacementByCommand");
            }
        }

        /// <summary>
        /// Runs the EnumPlacementByCommand command
        /// </summary>
        /// <param name="value">String (text) command parameter</param>
        private void OnEnumPlacementByCommand(string value)
        {
            // Parses into PlacementStrategy, taken from the type of Automatic, matching case
            // exactly. "AtOrigin" gives 1 and "2" gives Manual. A numeric string such as "7"
            // parses to an undefined value, which EnableMoveToLevels treats like any value other
            // than AtOrigin. An unknown name throws ArgumentException and null throws
            // ArgumentNullException.
            PlacementBy = (PlacementStrategy) Enum.Parse(PlacementStrategy.Automatic.GetType(), value);
        }

        /// <summary>
        /// Indicates the placement strategy
        /// </summary>
        public enum PlacementStrategy
        {
            /// <summary>
            ///Enum get used for Automatic option
            /// </summary>
            Automatic = 0,
            /// <summary>
            ///Enum get used for At Origin option
            /// </summary>
            AtOrigin = 1,
            /// <summary>
            ///Enum get used for Manual option
            /// </summary>
            Manual = 2,
        }

        #endregion // EnumPlacementByCommand
        #region SelectPlaneCommand
        /// <summary>
        /// Like the other parameterless commands, only the native model's OnSelectPlaneCommand
        /// gives this command its effect.
        /// </summary>
        [DisplayName("SelectPlane")]
        public ICommand SelectPlaneCommand
        {
            get { return m_SelectPlaneCommand ; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((Action<ICommand>) (
                        (ICommand command) => this.SelectPlaneCommand = command ));
                }
                // Because the destroyer lambda assigns through this setter, clearing also goes
                // through SetProperty and disposes the old command.
                SetProperty(value, ref m_SelectPlaneCommand, "SelectPlaneCommand");
            }
        }

        #endregion // SelectPlaneCommand
        #region SelectStartPointCommand
        [DisplayName("SelectStartPoint")]
        public ICommand SelectStartPointCommand
        {
            get { return m_SelectStartPointCommand ; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((Action<ICommand>) (
                        (ICommand command) => this.SelectStartPointCommand = command ));
                }
                SetProperty(value, ref m_SelectStartPointCommand, "SelectStartPointCommand");
            }
        }

        #endregion // SelectStartPointCommand
        #region SelectBaseLevelCommand
        [DisplayName("SelectBaseLevel")]
        public ICommand SelectBaseLevelCommand
        {
            get { return m_SelectBaseLevelCommand ; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((Action<ICommand>) (
                        (ICommand command) => this.SelectBaseLevelCommand = command ));
                }
                // The destroyer lambda registered just above captures this instance, so the base
                // keeps a reference back to the view model.
                SetProperty(value, ref m_SelectBaseLevelCommand, "SelectBaseLevelCommand");
            }
        }

        #endregion // SelectBaseLevelCommand
        #region EnumIncrementLevelsByCommand
        [DisplayName("EnumIncrementLevelsBy")]
        public ICommand EnumIncrementLevelsByCommand
        {
            get { return m_EnumIncrementLevelsByCommand ; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((Action<ICommand>) (
                        (ICommand command) => this.EnumIncrementLevelsByCommand = command ));
                }
                SetProperty(value, ref m_EnumIncrementLevelsByCommand, "EnumIncrementLevelsByCommand");
            }
        }

        /// <summary>
        /// Runs the EnumIncrementLevelsByCommand command
        /// </summary>
        /// <param name="value">String (text) command parameter</param>
        private void OnEnumIncrementLevelsByCommand(string value)
        {
            // Same parsing rules as OnEnumPlacementByCommand. "ByThickness" gives 1, "0" gives
            // BySolidBody, and an unknown name throws.
            IncrementLevelsBy = (LevelIncrementStrategy) Enum.Parse(
                LevelIncrementStrategy.BySolidBody.GetType(), value);
        }

        /// <summary>
        /// Indicates the level increment strategy
        /// </summary>
        public enum LevelIncrementStrategy
        {
            /// <summary>
            ///Enum get used for By Solid Body option
            /// </summary>
            BySolidBody = 0,
            /// <summary>
            ///Enum get used for By Thickness option
            /// </summary>
            ByThickness = 1,
        }

        #endregion // EnumIncrementLevelsByCommand
        #region FaceColorSampleCommand
        /// <summary>
        /// DisplayName exposes this command under the label FaceColorSample.
        /// </summary>
        [DisplayName("FaceColorSample")]
        public ICommand FaceColorSampleCommand
        {
            get { return m_FaceColorSampleCommand ; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((Action<ICommand>) (
                        (ICommand command) => this.FaceColorSampleCommand = command ));
                }
                SetProperty(value, ref m_FaceColorSampleCommand, "FaceColorSampleCommand");
            }
        }

        #endregion // FaceColorSampleCommand
        #region FaceColorDialogCommand
        [DisplayName("FaceColorDialog")]
        public ICommand FaceColorDialogCommand
        {
            get { return m_FaceColorDialogCommand ; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer((Action<ICommand>) (
                        (ICommand command) => this.FaceColorDialogCommand = command ));
                }
                SetProperty(value, ref m_FaceColorDialogCommand, "FaceColorDialogCommand");
            }
        }

        #endregion // FaceColorDialogCommand


        #endregion // Commands

        #region Properties
        #region PlaneName
        /// <summary>
        /// Value holders register through a destroyer method matched to their type: string here,
        /// bool, double and int below. Each lambda can therefore write a value of exactly this
        /// property's type back through this setter.
        /// </summary>
        public ManagedUI.Interop.EditableStringViewModel PlaneName
        {
            get { return m_PlaneName ; }
            private set
            {
                if (value != null)
                {
                    RegisterStringPropertyDestroyer((Action<ManagedUI.Interop.EditableStringViewModel>)( 
                        (ManagedUI.Interop.EditableStringViewModel dm) => this.PlaneName = dm ));
                }
                SetProperty(value, ref m_PlaneName, "PlaneName");
            }
        }

        #endregion // PlaneName
        #region DisplayBoundingBox
        public ManagedUI.Interop.EditableBoolViewModel DisplayBoundingBox
        {
            get { return m_DisplayBoundingBox ; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer((Action<ManagedUI.Interop.EditableBoolViewModel>)( 
                        (ManagedUI.Interop.EditableBoolViewModel dm) => this.DisplayBoundingBox = dm ));
                }
                SetProperty(value, ref m_DisplayBoundingBox, "DisplayBoundingBox");
            }
        }

        #endregion // DisplayBoundingBox
        #region Spacing
        /// <summary>
        /// Spacing is the only holder registered through the double variant.
        /// </summary>
        public ManagedUI.Interop.EditableDoubleViewModel Spacing
        {
            get { return m_Spacing ; }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer((Action<ManagedUI.Interop.EditableDoubleViewModel>)( 
                        (ManagedUI.Interop.EditableDoubleViewModel dm) => this.Spacing = dm ));
                }
                SetProperty(value, ref m_Spacing, "Spacing");
            }
        }

        #endregion // Spacing
        #region StartPoint
        public ManagedUI.Interop.EditableStringViewModel StartPoint
        {
            get { return m_StartPoint ; }
            private set
            {
                if (value != null)
                {
                    RegisterStringPropertyDestroyer((Action<ManagedUI.Interop.EditableStringViewModel>)( 
                        (ManagedUI.Interop.EditableStringViewModel dm) => this.StartPoint = dm ));
                }
                SetProperty(value, ref m_StartPoint, "StartPoint");
            }
        }

        #endregion // StartPoint
        #region SortByThickness
        public ManagedUI.Interop.EditableBoolViewModel SortByThickness
        {
            get { return m_SortByThickness ; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer((Action<ManagedUI.Interop.EditableBoolViewModel>)( 
                        (ManagedUI.Interop.EditableBoolViewModel dm) => this.SortByThickness = dm ));
                }
                SetProperty(value, ref m_SortByThickness, "SortByThickness");
            }
        }

        #endregion // SortByThickness
        #region UseLevels
        public ManagedUI.Interop.EditableBoolViewModel UseLevels
        {
            get { return m_UseLevels ; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer((Action<ManagedUI.Interop.EditableBoolViewModel>)( 
                        (ManagedUI.Interop.EditableBoolViewModel dm) => this.UseLevels = dm ));
                }
                SetProperty(value, ref m_UseLevels, "UseLevels");
            }
        }

        #endregion // UseLevels
        #region BaseLevel
        /// <summary>
        /// BaseLevel is the only holder registered through the int variant.
        /// </summary>
        public ManagedUI.Interop.EditableIntViewModel BaseLevel
        {
            get { return m_BaseLevel ; }
            private set
            {
                if (value != null)
                {
                    RegisterIntPropertyDestroyer((Action<ManagedUI.Interop.EditableIntViewModel>)( 
                        (ManagedUI.Interop.EditableIntViewModel dm) => this.BaseLevel = dm ));
                }
                SetProperty(value, ref m_BaseLevel, "BaseLevel");
            }
        }

        #endregion // BaseLevel
        #region IncrementLevelNumbers
        public ManagedUI.Interop.EditableBoolViewModel IncrementLevelNumbers
        {
            get { return m_IncrementLevelNumbers ; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer((Action<ManagedUI.Interop.EditableBoolViewModel>)( 
                        (ManagedUI.Interop.EditableBoolViewModel dm) => this.IncrementLevelNumbers = dm ));
                }
                SetProperty(value, ref m_IncrementLevelNumbers, "IncrementLevelNumbers");
            }
        }

        #endregion // IncrementLevelNumbers
        #region MoveWireframe
        public ManagedUI.Interop.EditableBoolViewModel MoveWireframe
        {
            get { return m_MoveWireframe ; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer((Action<ManagedUI.Interop.EditableBoolViewModel>)( 
                        (ManagedUI.Interop.EditableBoolViewModel dm) => this.MoveWireframe = dm ));
                }
                SetProperty(value, ref m_MoveWireframe, "MoveWireframe");
            }
        }

        #endregion // MoveWireframe
        #region CreateViewsheets
        public ManagedUI.Interop.EditableBoolViewModel CreateViewsheets
        {
            get { return m_CreateViewsheets ; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer((Action<ManagedUI.Interop.EditableBoolViewModel>)( 
                        (ManagedUI.Interop.EditableBoolViewModel dm) => this.CreateViewsheets = dm ));
                }
                SetProperty(value, ref m_CreateViewsheets, "CreateViewsheets");
            }
        }

        #endregion // CreateViewsheets
        #region UseFaceColor
        /// <summary>
        /// UseFaceColor follows the same bool registration and swap as the other bool holders.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel UseFaceColor
        {
            get { return m_UseFaceColor ; }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer((Action<ManagedUI.Interop.EditableBoolViewModel>)( 
                        (ManagedUI.Interop.EditableBoolViewModel dm) => this.UseFaceColor = dm ));
                }
                SetProperty(value, ref m_UseFaceColor, "UseFaceColor");
            }
        }

        #endregion // UseFaceColor

        /// <summary>
        /// Rule for enabling the placement by level
        /// </summary>
        public bool EnableMoveToLevels
        {
            // Marshals the result as a one-byte bool for callers across the native boundary.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reading this property has side effects. While placement is AtOrigin, every read
                // forces both level options on and resets IncrementLevelsBy to BySolidBody,
                // overwriting earlier user choices. A binding refresh triggered by the PlacementBy
                // notification is therefore enough to apply these values.
                if (PlacementBy == PlacementStrategy.AtOrigin)
                {
                    m_UseLevels.Value = true;           
                    m_IncrementLevelNumbers.Value = true;    
                    // Goes through the property setter, so "IncrementLevelsBy" is raised on every
                    // such read, even when the value is already BySolidBody.
                    IncrementLevelsBy = LevelIncrementStrategy.BySolidBody;
                    return false;             
                }
                // Automatic, Manual and undefined values leave the level options untouched and
                // report them as enabled.
                return true;
            }
        }

        /// <summary>
        /// indicates the Explode/Split Direction Axis
        /// </summary>
        public enum ExplodeDirectionAxis
        {            
            /// <summary>
            /// XPositive
            /// </summary>
            XPositive = 0,            
            /// <summary>
            /// YPositive
            /// </summary>
            YPositive = 1,            
            /// <summary>
            /// XNegative
            /// </summary>
            XNegative = 2,            
            /// <summary>
            /// YNegative
            /// </summary>
            YNegative = 3,
        }

        #endregion // Properties
        #endregion // Public

        #region IDisposable

        #region Fields Used By Dispose Pattern

        /// <summary>
        /// Dispose boolean that indicate if the object is disposed or not.
        /// </summary>
        private bool m_IsDisposed = false;

        #endregion // Fields Used By Dispose Pattern

        #region Methods Used By Dispose Pattern

        /// <summary>
        /// Releases the resources held by the view model.
        /// </summary>
        /// <param name="is_disposing">True when called from Dispose, false when finalizing.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool is_disposing)
        {
            // Records disposal, then always forwards to the base with the same flag.
            if (is_disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        // The flag changes only on the first disposing call. A repeated Dispose
                        // still reaches base.Dispose(true).
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Placed in finally so that base clean-up runs whatever happens in the try
                    // body.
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
                    // The finalizer path does no local work and only forwards false.
                    base.Dispose(false);
                }
            }
        }

        #endregion // Methods Used By Dispose Pattern

        #endregion // IDisposable

        /// <summary>
        /// Defaults to 0 and is set by SetOperationTypeCommand.
        /// </summary>
        private int m_OperationType;

        public int OperationType
        {
            get { return m_OperationType; }
            // No equality check, so every assignment raises the notification.
            set { m_OperationType = value; RaisePropertyChanged("OperationType"); }
        }

        /// <summary>
        /// The enum default makes the initial placement Automatic (0), so EnableMoveToLevels starts
        /// out true.
        /// </summary>
        private PlacementStrategy m_PlacementBy;

        public PlacementStrategy PlacementBy
        {
            get { return m_PlacementBy; }
            // Assigning here also raises "EnableMoveToLevels" through the RaisePropertyChanged
            // override.
            set { m_PlacementBy = value; RaisePropertyChanged("PlacementBy"); }
        }

        /// <summary>
        /// The enum default makes the initial value BySolidBody (0).
        /// </summary>
        private LevelIncrementStrategy m_IncrementLevelsBy;

        public LevelIncrementStrategy IncrementLevelsBy
        {
            get { return m_IncrementLevelsBy; }
            // Written both by EnumIncrementLevelsByCommand and by the EnableMoveToLevels getter,
            // which can silently replace a ByThickness choice.
            set { m_IncrementLevelsBy = value; RaisePropertyChanged("IncrementLevelsBy"); }
        }
    }
}
