/*
 * Presents a bound view with commands and editable value wrappers for a solid revolve operation,
 * along with two integer selections: the operation type and the thin wall direction. Every wrapper
 * and command property is replaced only through SetProperty, which raises a change notice when the
 * stored value actually changes. The RaisePropertyChanged override fans each notice out to
 * dependent enable flags, so the view re-reads them when one of their inputs changes. The command
 * handlers write the integer selections, and those setters feed the same notification path.
 * Dispose records the first explicit disposal and always forwards to the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.Interop;
using MCCoreBase.Interop.Chaining;

namespace JalnoNor.Interop
{
    public partial class SolidsRevolveManagerViewModel : ViewModelBase3
    {
        #region Private Fields

        /// <summary>
        /// Becomes true on the first Dispose(true) call; later calls leave it true, and the
        /// finalizer path never sets it.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Each command field is exposed by a property whose private setter goes through
        /// SetProperty, so only this class can replace a command, and doing so notifies the bound
        /// view.
        /// </summary>
        private ICommand m_PreviewCommand;
        private ICommand m_OKNewCommand;
        private ICommand m_OKRegenCommand;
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
        /// These are wrappers for the values shown in the view; like the commands, they are
        /// replaced only through private setters that raise a notice when the new instance differs
        /// from the stored one.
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
        private ChainReferenceViewModelCollection m_SolidChainReferences;

        #endregion

        #region Commands
        
        /// <summary>
        /// DisplayName holds the command name without its suffix, while the change notice raised by
        /// the setter uses the full property name, PreviewCommand, which SetProperty receives from
        /// CallerMemberName.
        /// </summary>
        [DisplayName("Preview")]
        public ICommand PreviewCommand
        {
            get { return m_PreviewCommand; }
            private set { SetProperty(ref m_PreviewCommand, value); }
        }

        [DisplayName("OKNew")]
        public ICommand OKNewCommand
        {
            get { return m_OKNewCommand; }
            private set { SetProperty(ref m_OKNewCommand, value); }
        }

        [DisplayName("OKRegen")]
        public ICommand OKRegenCommand
        {
            get { return m_OKRegenCommand; }
            private set { SetProperty(ref m_OKRegenCommand, value); }
        }

        [DisplayName("SetOperationType")]
        public ICommand SetOperationTypeCommand
        {
            get { return m_SetOperationTypeCommand; }
            private set { SetProperty(ref m_SetOperationTypeCommand, value); }
        }

        [DisplayName("SelectSolidBody")]
        public ICommand SelectSolidBodyCommand
        {
            get { return m_SelectSolidBodyCommand; }
            private set { SetProperty(ref m_SelectSolidBodyCommand, value); }
        }

        [DisplayName("DeleteChain")]
        public ICommand DeleteChainCommand
        {
            get { return m_DeleteChainCommand; }
            private set { SetProperty(ref m_DeleteChainCommand, value); }
        }

        [DisplayName("ReverseAxis")]
        public ICommand ReverseAxisCommand
        {
            get { return m_ReverseAxisCommand; }
            private set { SetProperty(ref m_ReverseAxisCommand, value); }
        }

        [DisplayName("AddChains")]
        public ICommand AddChainsCommand
        {
            get { return m_AddChainsCommand; }
            private set { SetProperty(ref m_AddChainsCommand, value); }
        }

        [DisplayName("RechainAll")]
        public ICommand RechainAllCommand
        {
            get { return m_RechainAllCommand; }
            private set { SetProperty(ref m_RechainAllCommand, value); }
        }

        [DisplayName("SelectAxis")]
        public ICommand SelectAxisCommand
        {
            get { return m_SelectAxisCommand; }
            private set { SetProperty(ref m_SelectAxisCommand, value); }
        }

        [DisplayName("SetThinWallDirection")]
        public ICommand SetThinWallDirectionCommand
        {
            get { return m_SetThinWallDirectionCommand; }
            private set { SetProperty(ref m_SetThinWallDirectionCommand, value); }
        }

        [DisplayName("ListGotFocus")]
        public ICommand ListGotFocusCommand
        {
            get { return m_ListGotFocusCommand; }
            private set { SetProperty(ref m_ListGotFocusCommand, value); }
        }

        [DisplayName("ListLostFocus")]
        public ICommand ListLostFocusCommand
        {
            get { return m_ListLostFocusCommand; }
            private set { SetProperty(ref m_ListLostFocusCommand, value); }
        }

		#endregion


        /// <summary>
        /// Stores the command parameter as the operation type; the setter then raises
        /// OperationType, and the override below adds EnableCutBoss.
        /// </summary>
        private void OnSetOperationTypeCommand(int value)
        {
            OperationType = value;
        }

        /// <summary>
        /// Stores the command parameter as the direction; the setter raises ThinWallDirection,
        /// which the override follows with EnableDirection1 and EnableDirection2.
        /// </summary>
        private void OnSetThinWallDirectionCommand(int value)
        {
            ThinWallDirection = value;
        }


        #region Editable fields

        #region Studio Fields

        public EditableBoolViewModel Preview
        {
            get
            {
                return m_Preview;
            }
            private set
            {
                SetProperty(ref m_Preview, value);
            }
        }


        public EditableStringViewModel Name
        {
            get
            {
                return m_Name;
            }
            private set
            {
                SetProperty(ref m_Name, value);
            }
        }

        public EditableStringViewModel TargetBodyName
        {
            get
            {
                return m_TargetBodyName;
            }
            private set
            {
                SetProperty(ref m_TargetBodyName, value);
            }
        }

        public EditableBoolViewModel CreateASingleOperation
        {
            get
            {
                return m_CreateASingleOperation;
            }
            private set
            {
                SetProperty(ref m_CreateASingleOperation, value);
            }
        }

        #endregion

        #region Manger Fields

        [DisplayName("TargetBodyNameGotFocus")]
        public ICommand TargetBodyNameGotFocusCommand
        {
            get { return m_TargetBodyNameGotFocusCommand; }
            private set { SetProperty(ref m_TargetBodyNameGotFocusCommand, value); }
        }

        [DisplayName("TargetBodyNameLostFocus")]
        public ICommand TargetBodyNameLostFocusCommand
        {
            get { return m_TargetBodyNameLostFocusCommand; }
            private set { SetProperty(ref m_TargetBodyNameLostFocusCommand, value); }
        }

        [DisplayName("AxisOfRotationGotFocus")]
        public ICommand AxisOfRotationGotFocusCommand
        {
            get { return m_AxisOfRotationGotFocusCommand; }
            private set { SetProperty(ref m_AxisOfRotationGotFocusCommand, value); }
        }

        [DisplayName("AxisOfRotationLostFocus")]
        public ICommand AxisOfRotationLostFocusCommand
        {
            get { return m_AxisOfRotationLostFocusCommand; }
            private set { SetProperty(ref m_AxisOfRotationLostFocusCommand, value); }
        }


        public EditableStringViewModel AxisField
        {
            get
            {
                return m_AxisField;
            }
            private set
            {
                SetProperty(ref m_AxisField, value);
            }
        }

        public EditableDoubleViewModel StartAngle
        {
            get
            {
                return m_StartAngle;
            }
            private set
            {
                SetProperty(ref m_StartAngle, value);
            }
        }

        public EditableDoubleViewModel EndAngle
        {
            get
            {
                return m_EndAngle;
            }
            private set
            {
                SetProperty(ref m_EndAngle, value);
            }
        }

        public EditableBoolViewModel ThinWall
        {
            get
            {
                return m_ThinWall;
            }
            private set
            {
                SetProperty(ref m_ThinWall, value);
            }
        }

        public EditableDoubleViewModel ThinWallInwardDistance
        {
            get
            {
                return m_ThinWallInwardDistance;
            }
            private set
            {
                SetProperty(ref m_ThinWallInwardDistance, value);
            }
        }

        public EditableDoubleViewModel ThinWallOutwardDistance
        {
            get
            {
                return m_ThinWallOutwardDistance;
            }
            private set
            {
                SetProperty(ref m_ThinWallOutwardDistance, value);
            }
        }

        public EditableBoolViewModel DoNotCreateModelHistory
        {
            get
            {
                return m_DoNotCreateModelHistory;
            }
            private set
            {
                SetProperty(ref m_DoNotCreateModelHistory, value);
            }
        }

        public ChainReferenceViewModelCollection SolidChainReferences
        {
            get
            {
                return m_SolidChainReferences;
            }
            private set
            {
                SetProperty(ref m_SolidChainReferences, value);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Passes false, so the disposed flag stays unset and only base.Dispose(false) runs.
        /// </summary>
        ~SolidsRevolveManagerViewModel()
        {
            Dispose(false);
        }

        [SuppressMessage("Maintainability", "CA1502:Avoid excessive complexity", Justification = "Excluding")]
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only an explicit Dispose(true) marks the object as disposed; a repeated call finds
            // the flag already set and changes nothing here.
            if (disposing)
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
            else
            {
                // Do not dispose managed fields in finalizer
            }
            // Runs on both paths and on every call, repeated Dispose(true) calls included, so the
            // base class sees each one.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Raises the notice for propertyName first, then the notices of any derived properties
        /// that depend on it. For example, a change to ThinWall raises ThinWall, then
        /// EnableDirection1, then EnableDirection2; a change to Name raises only Name.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);

            // A new list is built on every call, and after Clear the same list is reused for the
            // second group of trigger names.
            List<string> properties = new List<string>();

            properties.Add("ModifyParams");
            properties.Add(nameof(OperationType));
            properties.Add("TargetBody");
            // The nested calls re-enter this override with names that are in neither list, so the
            // recursion stops after one level; adding a derived name to its own trigger list would
            // recurse without end.
            if (properties.Contains(propertyName))
            {
                RaisePropertyChanged("EnableCutBoss");
            }
            
            properties.Clear();
            properties.Add(nameof(ThinWall));
            properties.Add(nameof(ThinWallDirection));
            if (properties.Contains(propertyName))
            {
                RaisePropertyChanged("EnableDirection1");
                RaisePropertyChanged("EnableDirection2");
            }
        }

        /// <summary>
        /// These selections are set by the command handlers. Unlike SetProperty, their setters have
        /// no equality check, so assigning the current value still raises the notice and its
        /// dependent notices.
        /// </summary>
        private int m_OperationType;

        public int OperationType
        {
            get { return m_OperationType; }
            set { m_OperationType = value; RaisePropertyChanged("OperationType"); }
        }

        private int m_ThinWallDirection;

        public int ThinWallDirection
        {
            get { return m_ThinWallDirection; }
            set { m_ThinWallDirection = value; RaisePropertyChanged("ThinWallDirection"); }
        }

        /// <summary>
        /// Stores a new value and raises the change notice for the calling property.
        /// </summary>
        private void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Compares with EqualityComparer<T>.Default, so assigning the instance that is already
            // stored raises nothing, while replacing a null field with an instance does raise a
            // notice.
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            // propertyName comes from CallerMemberName, so the StartAngle setter passes
            // "StartAngle"; the notice then goes through the override above and may add dependent
            // notices.
            RaisePropertyChanged(propertyName);
        }
    }
}
