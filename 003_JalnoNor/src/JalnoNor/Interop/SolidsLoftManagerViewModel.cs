/*
 * Builds the loft dialog's view model over a native ISolidsLoftManager pointer: the constructor
 * wires twelve commands, eleven of which forward straight to NativeModel, and creates the editable
 * option values and the chain reference collection. Each of those values sits behind a private
 * setter that hands a reassigning callback to a Register...Destroyer method, raises
 * PropertyChanged and disposes the value it replaces. The RaisePropertyChanged override adds
 * dependent notifications, so a change to ModifyParams, OperationType or TargetBody also raises
 * EnableCutBoss and EnabledRuled. OperationType is the one plain value, set directly or through
 * SetOperationTypeCommand.
 */
using System;
using ManagedUI.Interop;
using MCCoreBase.Interop.Chaining;

namespace JalnoNor.Interop
{
    public partial class SolidsLoftManagerViewModel : OperationDialogViewModel
    {
        private bool m_IsDisposed;
        /// <summary>
        /// Editable option values and the chain collection; each is created once in the constructor
        /// and replaced only through its private setter, which disposes the previous instance.
        /// </summary>
        private EditableBoolViewModel m_DoNotCreateModelHistory;
        private EditableBoolViewModel m_Preview;
        private EditableStringViewModel m_TargetBodyName;
        private EditableBoolViewModel m_Ruled;
        private EditableStringViewModel m_Name;
        private ChainReferenceViewModelCollection m_SolidChainReferences;

        public unsafe SolidsLoftManagerViewModel(ISolidsLoftManager* pNativeModel)
          : base(pNativeModel)
        {
          // Each assignment runs a private setter, so each one raises PropertyChanged through the
          // override below while the object is still being constructed.
          PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
          OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
          OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
          // The int argument is the command parameter; the handler stores it in OperationType
          // instead of calling the native manager.
          SetOperationTypeCommand = new ManagedUI.DelegateCommand<int>(value => OnSetOperationTypeCommand(value));
          SelectTargetBodyCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectTargetBodyCommand());
          RemoveChainCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveChainCommand());
          AddChainsCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddChainsCommand());
          RechainAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRechainAllCommand());
          TargetBodyNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameGotFocusCommand());
          TargetBodyNameLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameLostFocusCommand());
          ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
          ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
          // Created with their default constructors; this constructor loads no values from the
          // native manager.
          DoNotCreateModelHistory = new EditableBoolViewModel();
          Preview = new EditableBoolViewModel();
          TargetBodyName = new EditableStringViewModel();
          Ruled = new EditableBoolViewModel();
          Name = new EditableStringViewModel();
          SolidChainReferences = new ChainReferenceViewModelCollection();
        }

        #region Properties

        /// <summary>
        /// DoNotCreateModelHistory
        /// </summary>
        public EditableBoolViewModel DoNotCreateModelHistory
        {
            get
            {
                return m_DoNotCreateModelHistory;
            }
            private set
            {
                // Only a non-null value registers a callback; the callback is a setter, so if it
                // is later run with null it clears this property and disposes the current value
                // through the branch below.
                if (value != null)
                {
                    RegisterBoolDestroyer(newValue => DoNotCreateModelHistory = newValue);
                }

                EditableBoolViewModel oldValue = m_DoNotCreateModelHistory;
                // Reference comparison: reassigning the stored instance neither notifies nor
                // disposes it.
                if (oldValue != value)
                {
                    m_DoNotCreateModelHistory = value;
                    RaisePropertyChanged("DoNotCreateModelHistory");
                    // EditableBoolViewModel has its own Dispose, so no IDisposable cast is needed
                    // as in the command setters; the null check covers the first assignment from
                    // the constructor.
                    if (null != oldValue)
                    {
                        oldValue.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Preview
        /// </summary>
        public EditableBoolViewModel Preview
        {
            get
            {
                return m_Preview;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolDestroyer(newValue => Preview = newValue);
                }

                EditableBoolViewModel oldValue = m_Preview;
                if (oldValue != value)
                {
                    m_Preview = value;
                    RaisePropertyChanged("Preview");
                    if (null != oldValue)
                    {
                        oldValue.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// TargetBodyName
        /// </summary>
        public EditableStringViewModel TargetBodyName
        {
            get
            {
                return m_TargetBodyName;
            }
            private set
            {
                if (value != null)
                {
                    // String values register through RegisterStringDestroyer instead of the bool
                    // variant, since the callback's parameter type differs.
                    RegisterStringDestroyer(newValue => TargetBodyName = newValue);
                }

                EditableStringViewModel oldValue = m_TargetBodyName;
                if (oldValue != value)
                {
                    m_TargetBodyName = value;
                    RaisePropertyChanged("TargetBodyName");
                    if (null != oldValue)
                    {
                        oldValue.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Ruled
        /// </summary>
        public EditableBoolViewModel Ruled
        {
            get
            {
                return m_Ruled;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolDestroyer(newValue => Ruled = newValue);
                }

                EditableBoolViewModel oldValue = m_Ruled;
                if (oldValue != value)
                {
                    m_Ruled = value;
                    RaisePropertyChanged("Ruled");
                    if (null != oldValue)
                    {
                        oldValue.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Name
        /// </summary>
        public EditableStringViewModel Name
        {
            get
            {
                return m_Name;
            }
            private set
            {
                if (value != null)
                {
                    RegisterStringDestroyer(newValue => Name = newValue);
                }

                EditableStringViewModel oldValue = m_Name;
                if (oldValue != value)
                {
                    m_Name = value;
                    RaisePropertyChanged("Name");
                    if (null != oldValue)
                    {
                        oldValue.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// SolidChainReferences
        /// </summary>
        public ChainReferenceViewModelCollection SolidChainReferences
        {
            get
            {
                return m_SolidChainReferences;
            }
            private set
            {
                if (value != null)
                {
                    // The chain collection registers through RegisterChainDestroyer; replacing it
                    // disposes the old collection only after listeners have been told of the new
                    // one.
                    RegisterChainDestroyer(newValue => SolidChainReferences = newValue);
                }

                ChainReferenceViewModelCollection oldValue = m_SolidChainReferences;
                if (oldValue != value)
                {
                    m_SolidChainReferences = value;
                    RaisePropertyChanged("SolidChainReferences");
                    if (null != oldValue)
                    {
                        oldValue.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }

        #endregion

        #region Public Member Functions

        public override void RaisePropertyChanged(string propertyName)
        {
            // The base notification goes first, so the changed property is announced before the
            // values listed as needing recalculation.
            base.RaisePropertyChanged(propertyName);

            //We need to raise the below calcs to recalc the bindings on the view.
            System.Collections.Generic.List<string> updateableList =
                new System.Collections.Generic.List<string> { "ModifyParams", "OperationType", "TargetBody" };

            // Example: setting OperationType raises OperationType, then EnableCutBoss and
            // EnabledRuled; each of those re-enters this override but is not in the list, so the
            // recursion stops after one level with three notifications in all.
            if (updateableList.Contains(propertyName))
            {
                RaisePropertyChanged("EnableCutBoss");

                RaisePropertyChanged("EnabledRuled");
            }
        }

        #endregion

        #region Handler Functions

        /// <summary>
        /// This is the method that responds to the SetOperationTypeCommand.
        /// </summary>
        private void OnSetOperationTypeCommand(int value)
        {
            // Assigning through the property, not the field, is what raises the OperationType
            // notification and the two dependent ones.
            OperationType = value;
        }

        #endregion

        #region Protected Member Functions
        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Standard destructor
        /// </summary>
        /// <param name="disposing">The method was invoked in an attempt to destroy this object.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the explicit path sets the flag; on both paths the base disposal runs from a
            // finally block.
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
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #endregion

        /// <summary>
        /// Plain backing field with no teardown callback, unlike the view-model properties above.
        /// </summary>
        private int m_OperationType;

        public int OperationType
        {
            get { return m_OperationType; }
            // No equality check: every assignment, even of the same number, raises OperationType,
            // EnableCutBoss and EnabledRuled.
            set { m_OperationType = value; RaisePropertyChanged("OperationType"); }
        }
    }
}
