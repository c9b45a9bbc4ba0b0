/*
 * View model for the disassemble dialog: it holds the dialog's choices and the commands that
 * change them. The operation type, placement strategy and level-increment strategy are plain
 * fields behind setters that always raise PropertyChanged. The remaining options are disposable
 * editable wrappers. A PlacementBy change is also reported as an EnableMoveToLevels change.
 * Reading EnableMoveToLevels while placement is AtOrigin forces the level options to fixed values.
 * Each command and editable wrapper has a parameterless destroy method with the same shape. It
 * clears the field, raises the change so bindings let go, and then disposes the old object.
 * Disposal itself is handled by the base classes.
 */
using ManagedUI.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace JalnoNor.ViewModels
{
    public partial class SolidsDisassembleManagerViewModel : SolidsDraftDialogViewModel
    {
        /// <summary>
        /// Explicit values 0 to 3 keep the numeric codes fixed, so a parse from a numeric string or
        /// a cast from an int maps to a stable axis.
        /// </summary>
        public enum ExplodeDirectionAxis
        {
            XPositive = 0,
            YPositive = 1,
            XNegative = 2,
            YNegative = 3
        }

        /// <summary>
        /// BySolidBody is 0, so a new view model starts with m_IncrementLevelsBy set to BySolidBody
        /// until something assigns it.
        /// </summary>
        public enum LevelIncrementStrategy
        {
            BySolidBody,
            ByThickness
        }

        /// <summary>
        /// Automatic is 0 and is therefore the starting value of m_PlacementBy. AtOrigin (1) is the
        /// value that makes EnableMoveToLevels force the level options.
        /// </summary>
        public enum PlacementStrategy
        {
            Automatic,
            AtOrigin,
            Manual
        }

        /// <summary>
        /// This flag is separate from the private flags of the same name in the base classes, so
        /// each class tracks only its own disposal.
        /// </summary>
        private bool m_IsDisposed;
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
        /// These editable wrappers are disposed through the ?. calls in their destroy methods. A
        /// destroy method that runs on an already-cleared field does nothing.
        /// </summary>
        private EditableStringViewModel m_PlaneName;
        private EditableBoolViewModel m_DisplayBoundingBox;
        private EditableDoubleViewModel m_Spacing;
        private EditableStringViewModel m_StartPoint;
        private EditableBoolViewModel m_SortByThickness;
        private EditableBoolViewModel m_UseLevels;
        private EditableIntViewModel m_BaseLevel;
        private EditableBoolViewModel m_IncrementLevelNumbers;
        private EditableBoolViewModel m_MoveWireframe;
        private EditableBoolViewModel m_CreateViewsheets;
        private EditableBoolViewModel m_UseFaceColor;
        private EditableColorViewModel m_FaceColor;

        /// <summary>
        /// Same pattern as the dialog base class: the local flag is set on the disposing path, and
        /// base.Dispose runs in finally so the inherited cleanup happens even if the local step
        /// throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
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
                try
                {
                }
                finally
                {
                    // Forwards the finalizer path unchanged; there is no local unmanaged state to
                    // release.
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Because this override is virtual, the base classes also route through it, including
        /// every destroy method in the hierarchy that raises a change.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // The list is rebuilt on every call. Adding another name here makes that property also
            // re-announce EnableMoveToLevels.
            List<string> source = new List<string> { "PlacementBy" };
            if (source.Contains(propertyName))
            {
                // The recursive call ends after one step: "EnableMoveToLevels" is not in the list.
                // For example, setting PlacementBy raises "PlacementBy" and then
                // "EnableMoveToLevels", and nothing more.
                RaisePropertyChanged("EnableMoveToLevels");
            }
        }

        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand => m_ApplyCommand;

        private void DestroyApplyCommandProperty()
        {
            // Marks in the shared base field that a teardown is under way. The destroy methods
            // below repeat this same sequence for their own field.
            m_InPropertyDestroyer = true;
            ICommand applyCommand = m_ApplyCommand;
            m_ApplyCommand = null;
            // Raised after the field is cleared, so a listener that re-reads ApplyCommand sees
            // null. The old command is disposed only after this notification.
            RaisePropertyChanged("ApplyCommand");
            if (applyCommand is IDisposable disposable)
            {
                disposable.Dispose();
            }

            // Keeps the view model alive to the end of the method, so a finalizer cannot run
            // during the teardown.
            GC.KeepAlive(this);
        }

        [DisplayName("SetOperationTypeCommand")]
        public ICommand SetOperationTypeCommand => m_SetOperationTypeCommand;

        private void DestroySetOperationTypeCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand setOperationTypeCommand = m_SetOperationTypeCommand;
            m_SetOperationTypeCommand = null;
            RaisePropertyChanged("SetOperationTypeCommand");
            if (setOperationTypeCommand is IDisposable disposable)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        [DisplayName("EnumPlacementByCommand")]
        public ICommand EnumPlacementByCommand => m_EnumPlacementByCommand;

        private void DestroyEnumPlacementByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand enumPlacementByCommand = m_EnumPlacementByCommand;
            m_EnumPlacementByCommand = null;
            RaisePropertyChanged("EnumPlacementByCommand");
            if (enumPlacementByCommand is IDisposable disposable)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        [DisplayName("SelectPlaneCommand")]
        public ICommand SelectPlaneCommand => m_SelectPlaneCommand;

        private void DestroySelectPlaneCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand selectPlaneCommand = m_SelectPlaneCommand;
            m_SelectPlaneCommand = null;
            RaisePropertyChanged("SelectPlaneCommand");
            if (selectPlaneCommand is IDisposable disposable)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        [DisplayName("SelectStartPointCommand")]
        public ICommand SelectStartPointCommand => m_SelectStartPointCommand;

        private void DestroySelectStartPointCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand selectStartPointCommand = m_SelectStartPointCommand;
            m_SelectStartPointCommand = null;
            RaisePropertyChanged("SelectStartPointCommand");
            if (selectStartPointCommand is IDisposable disposable)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        [DisplayName("SelectBaseLevelCommand")]
        public ICommand SelectBaseLevelCommand => m_SelectBaseLevelCommand;

        private void DestroySelectBaseLevelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand selectBaseLevelCommand = m_SelectBaseLevelCommand;
            m_SelectBaseLevelCommand = null;
            RaisePropertyChanged("SelectBaseLevelCommand");
            if (selectBaseLevelCommand is IDisposable disposable)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        [DisplayName("EnumIncrementLevelsByCommand")]
        public ICommand EnumIncrementLevelsByCommand => m_EnumIncrementLevelsByCommand;

        private void DestroyEnumIncrementLevelsByCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand enumIncrementLevelsByCommand = m_EnumIncrementLevelsByCommand;
            m_EnumIncrementLevelsByCommand = null;
            RaisePropertyChanged("EnumIncrementLevelsByCommand");
            if (enumIncrementLevelsByCommand is IDisposable disposable)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        [DisplayName("FaceColorSampleCommand")]
        public ICommand FaceColorSampleCommand => m_FaceColorSampleCommand;

        private void DestroyFaceColorSampleCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand faceColorSampleCommand = m_FaceColorSampleCommand;
            m_FaceColorSampleCommand = null;
            RaisePropertyChanged("FaceColorSampleCommand");
            if (faceColorSampleCommand is IDisposable disposable)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        [DisplayName("FaceColorDialogCommand")]
        public ICommand FaceColorDialogCommand => m_FaceColorDialogCommand;

        private void DestroyFaceColorDialogCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand faceColorDialogCommand = m_FaceColorDialogCommand;
            m_FaceColorDialogCommand = null;
            RaisePropertyChanged("FaceColorDialogCommand");
            if (faceColorDialogCommand is IDisposable disposable)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        private void DestroyPlaneNameProperty()
        {
            m_InPropertyDestroyer = true;
            EditableStringViewModel planeName = m_PlaneName;
            m_PlaneName = null;
            RaisePropertyChanged("PlaneName");
            // The ?. call skips disposal when the wrapper is already null, for example when this
            // destroyer runs a second time.
            planeName?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyDisplayBoundingBoxProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel displayBoundingBox = m_DisplayBoundingBox;
            m_DisplayBoundingBox = null;
            RaisePropertyChanged("DisplayBoundingBox");
            displayBoundingBox?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroySpacingProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel spacing = m_Spacing;
            m_Spacing = null;
            RaisePropertyChanged("Spacing");
            spacing?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyStartPointProperty()
        {
            m_InPropertyDestroyer = true;
            EditableStringViewModel startPoint = m_StartPoint;
            m_StartPoint = null;
            RaisePropertyChanged("StartPoint");
            startPoint?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroySortByThicknessProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel sortByThickness = m_SortByThickness;
            m_SortByThickness = null;
            RaisePropertyChanged("SortByThickness");
            sortByThickness?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyUseLevelsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel useLevels = m_UseLevels;
            m_UseLevels = null;
            RaisePropertyChanged("UseLevels");
            useLevels?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyBaseLevelProperty()
        {
            m_InPropertyDestroyer = true;
            EditableIntViewModel baseLevel = m_BaseLevel;
            m_BaseLevel = null;
            RaisePropertyChanged("BaseLevel");
            baseLevel?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyIncrementLevelNumbersProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel incrementLevelNumbers = m_IncrementLevelNumbers;
            m_IncrementLevelNumbers = null;
            RaisePropertyChanged("IncrementLevelNumbers");
            incrementLevelNumbers?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyMoveWireframeProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel moveWireframe = m_MoveWireframe;
            m_MoveWireframe = null;
            RaisePropertyChanged("MoveWireframe");
            moveWireframe?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyCreateViewsheetsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel createViewsheets = m_CreateViewsheets;
            m_CreateViewsheets = null;
            RaisePropertyChanged("CreateViewsheets");
            createViewsheets?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyUseFaceColorProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel useFaceColor = m_UseFaceColor;
            m_UseFaceColor = null;
            RaisePropertyChanged("UseFaceColor");
            useFaceColor?.Dispose();
            GC.KeepAlive(this);
        }

        private void DestroyFaceColorProperty()
        {
            m_InPropertyDestroyer = true;
            EditableColorViewModel faceColor = m_FaceColor;
            m_FaceColor = null;
            RaisePropertyChanged("FaceColor");
            faceColor?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Besides returning a value, this getter writes state. It only takes effect when something
        /// reads the property, usually a binding reacting to the EnableMoveToLevels notification
        /// raised after a PlacementBy change.
        /// </summary>
        public bool EnableMoveToLevels
        {
            get
            {
                // When placement is AtOrigin, UseLevels and IncrementLevelNumbers must be
                // non-null, because their Value is assigned without a null check.
                if (PlacementBy == PlacementStrategy.AtOrigin)
                {
                    UseLevels.Value = true;
                    IncrementLevelNumbers.Value = true;
                    // This assignment goes through the setter, so it raises "IncrementLevelsBy" on
                    // every read while AtOrigin, even when the value is already BySolidBody.
                    IncrementLevelsBy = LevelIncrementStrategy.BySolidBody;
                    // For example, with PlacementBy set to AtOrigin, a read returns false after
                    // switching both level options on. With Automatic or Manual, it returns true
                    // and changes nothing.
                    return false;
                }
                return true;
            }
        }

        private void OnSetOperationTypeCommand(int value)
        {
            // Goes through the setter, so "OperationType" is raised even when the value is
            // unchanged.
            OperationType = value;
        }

        private void OnEnumPlacementByCommand(string value)
        {
            // Enum.Parse is case-sensitive and also accepts numeric strings. "AtOrigin" and "1"
            // both give AtOrigin. An unknown name throws ArgumentException and null throws
            // ArgumentNullException. A number such as "7" parses to an undefined value without
            // error. A successful parse raises PlacementBy and then EnableMoveToLevels.
            PlacementBy = (PlacementStrategy)Enum.Parse(PlacementStrategy.Automatic.GetType(), value);
            GC.KeepAlive(this);
        }

        private void OnEnumIncrementLevelsByCommand(string value)
        {
            // Parsed the same way as placement: "ByThickness" or "1" gives ByThickness, and an
            // unknown name throws before the field changes.
            IncrementLevelsBy = (LevelIncrementStrategy)Enum.Parse(LevelIncrementStrategy.BySolidBody.GetType(), value);
            GC.KeepAlive(this);
        }

        public EditableBoolViewModel IncrementLevelNumbers
        {
            get { return m_IncrementLevelNumbers; }
        }

        private LevelIncrementStrategy m_IncrementLevelsBy;

        public LevelIncrementStrategy IncrementLevelsBy
        {
            get { return m_IncrementLevelsBy; }
            set
            {
                // No equality check is made, so every assignment raises a notification, including
                // the forced assignment made from EnableMoveToLevels.
                m_IncrementLevelsBy = value;
                RaisePropertyChanged("IncrementLevelsBy");
            }
        }

        private int m_OperationType;

        public int OperationType
        {
            get { return m_OperationType; }
            set
            {
                m_OperationType = value;
                RaisePropertyChanged("OperationType");
            }
        }

        private PlacementStrategy m_PlacementBy;

        public PlacementStrategy PlacementBy
        {
            get { return m_PlacementBy; }
            set
            {
                // Routing through RaisePropertyChanged is what triggers the extra
                // EnableMoveToLevels notification from the override above.
                m_PlacementBy = value;
                RaisePropertyChanged("PlacementBy");
            }
        }

        public EditableBoolViewModel UseLevels
        {
            get { return m_UseLevels; }
        }
    }
}
