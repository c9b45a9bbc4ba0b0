/*
 * Backs a split-solids dialog as a view model over a native ISolidsSplitManager, exposing a
 * splitting-geometry list, editable option values and a set of commands to the UI. Each command is
 * a DelegateCommand whose action forwards straight to a matching method on NativeModel, so the
 * view model holds no command logic of its own. Every exposed property is paired with a destroyer,
 * registered in the constructor, that nulls the field, raises PropertyChanged and disposes the old
 * value. Dispose sets a one-time flag and then always hands off to the base class, where the
 * teardown itself lives.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;

#pragma warning disable IDE0090 // Simplify 'new' expression

namespace JalnoNor.ViewModels
{
    public class SolidsSplitManagerViewModel : SolidsConfirmViewModel
    {
        /// <summary>
        /// Wraps an ISolidsSplitManager.IEditableOperationMethod native pointer. The constructor
        /// does nothing beyond passing that pointer to EditableOperationViewModelBase.
        /// </summary>
        public class EditableOperationMethodViewModel : EditableOperationViewModelBase
        {
            unsafe public EditableOperationMethodViewModel(ISolidsSplitManager.IEditableOperationMethod* pNativeModel)
                : base(pNativeModel)
            {
            }

            #region IDisposable Support

            /// <summary>
            /// Becomes true on the first Dispose(true); repeated calls still forward to the base.
            /// </summary>
            private bool m_IsDisposed = false;

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
                        // Sits in finally so the base releases its state even if the block above
                        // throws.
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
                        // There is nothing to release at this level, so this path only forwards
                        // false to the base.
                        base.Dispose(false);
                    }
                }
            }

            #endregion IDisposable Support
        }

        /// <summary>
        /// The explicit int values keep each member's number fixed; for example, Flowlines stays 1
        /// even if the members are reordered.
        /// </summary>
        public enum OperationMethod : int
        {
            Wireframe = 0,
            Flowlines = 1
        };

        /// <summary>
        /// Adds only a disposal override to FlowlineMethodViewModelBase. The outer view model
        /// builds it with the parameterless constructor.
        /// </summary>
        public class EditableFlowlineMethodViewModel : FlowlineMethodViewModelBase
        {
            #region IDisposable Support

            private bool m_IsDisposed = false;

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
                        // As in the other overrides, the base Dispose runs from finally whatever
                        // happens to the flag update.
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

            #endregion IDisposable Support
        }

        /// <summary>
        /// UDirection, VDirection and Both carry the fixed values 0, 1 and 2.
        /// </summary>
        public enum FlowlineMethod : int
        {
            UDirection = 0,
            VDirection = 1,
            Both = 2
        };

        #region IDisposable Support

        /// <summary>
        /// One-time disposal flag for the outer view model. It is separate from the flags in the
        /// two nested classes.
        /// </summary>
        private bool m_IsDisposed = false;

        /// <summary>
        /// Backing fields for the bound values. Each one is created in the constructor, then nulled
        /// and disposed by its own destroyer.
        /// </summary>
        private EntityReferenceViewModelCollection m_SplittingGeometry = null;
        private EditableOperationMethodViewModel m_OperationMethodAs = null;
        private EditableBoolViewModel m_ProjectUsingCPlane = null;
        private EditableBoolViewModel m_ExtendToEdge = null;
  
        private EditableFlowlineMethodViewModel m_FlowlineMethodAs = null;
        private EditableStringViewModel m_SelectionTarget = null;
        private EditableStringViewModel m_Position = null;
        
        /// <summary>
        /// Command fields. Each is assigned once in the constructor and released by its destroyer.
        /// </summary>
        private ICommand m_OKNewCommand = null;
        private ICommand m_SelectTargetCommand = null;

        private ICommand m_RemoveSplittingGeometryCommand = null;
        private ICommand m_AddSplittingGeometryCommand = null;
        private ICommand m_ReselectSplittingGeometryCommand = null;
       
        private ICommand m_SelectPositionCommand = null;

        private ICommand m_TargetNameGotFocusCommand = null;
        private ICommand m_SplittingGeometryItemGotFocusCommand = null;
        private ICommand m_SplittingGeometryItemLostFocusCommand = null;
        private ICommand m_PositionGotFocusCommand = null;

        /// <summary>
        /// Passes the native ISolidsSplitManager pointer to the base, then builds the commands,
        /// then the value holders, then registers the destroyers, in that order.
        /// </summary>
        unsafe public SolidsSplitManagerViewModel(ISolidsSplitManager* pNativeModel)
            : base(pNativeModel)
        {
            // Each lambda reads NativeModel when the command executes, not when it is built, so
            // the call goes to whatever the base returns at that moment.
            m_OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            m_SelectTargetCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectTargetCommand());
            m_RemoveSplittingGeometryCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveSplittingGeometryCommand());
            m_AddSplittingGeometryCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddSplittingGeometryCommand());
            m_ReselectSplittingGeometryCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectSplittingGeometryCommand());
            m_SelectPositionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectPositionCommand());
            m_TargetNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetNameGotFocusCommand());
            m_SplittingGeometryItemGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSplittingGeometryItemGotFocusCommand());
            m_SplittingGeometryItemLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSplittingGeometryItemLostFocusCommand());
            m_PositionGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPositionGotFocusCommand());
            // The host fills the splitting geometry; the nested editable values start at their defaults.
            m_SplittingGeometry = new EntityReferenceViewModelCollection();
            // The operation-method wrapper is given a null native pointer, unlike the outer view
            // model.
            m_OperationMethodAs = new EditableOperationMethodViewModel(null);
            m_ProjectUsingCPlane = new EditableBoolViewModel();
            m_ExtendToEdge = new EditableBoolViewModel();
            m_FlowlineMethodAs = new EditableFlowlineMethodViewModel();
            m_SelectionTarget = new EditableStringViewModel();
            m_Position = new EditableStringViewModel();
            // One destroyer per property, registered in the same order the properties are declared
            // below. A property left out of this list would keep its value past disposal.
            RegisterPropertyDestroyer(DestroySplittingGeometryProperty);
            RegisterPropertyDestroyer(DestroyOperationMethodAsProperty);
            RegisterPropertyDestroyer(DestroyProjectUsingCPlaneProperty);
            RegisterPropertyDestroyer(DestroyExtendToEdgeProperty);
            RegisterPropertyDestroyer(DestroyFlowlineMethodAsProperty);
            RegisterPropertyDestroyer(DestroySelectionTargetProperty);
            RegisterPropertyDestroyer(DestroyPositionProperty);
            RegisterPropertyDestroyer(DestroyOKNewCommandProperty);
            RegisterPropertyDestroyer(DestroySelectTargetCommandProperty);
            RegisterPropertyDestroyer(DestroyRemoveSplittingGeometryCommandProperty);
            RegisterPropertyDestroyer(DestroyAddSplittingGeometryCommandProperty);
            RegisterPropertyDestroyer(DestroyReselectSplittingGeometryCommandProperty);
            RegisterPropertyDestroyer(DestroySelectPositionCommandProperty);
            RegisterPropertyDestroyer(DestroyTargetNameGotFocusCommandProperty);
            RegisterPropertyDestroyer(DestroySplittingGeometryItemGotFocusCommandProperty);
            RegisterPropertyDestroyer(DestroySplittingGeometryItemLostFocusCommandProperty);
            RegisterPropertyDestroyer(DestroyPositionGotFocusCommandProperty);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Only the disposing path touches the flag. Both paths end in the matching base call.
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
                    // Sits in finally so the base teardown still runs if anything above throws.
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

        #endregion IDisposable Support  

        /// <summary>
        /// Read-only. The collection instance is fixed at construction and is only replaced by null
        /// during teardown.
        /// </summary>
        public EntityReferenceViewModelCollection SplittingGeometry
        {
            get { return m_SplittingGeometry; }
        }

        /// <summary>
        /// Nulls the field and raises PropertyChanged before disposing the old collection, so bound
        /// views drop their reference first. The null check skips disposal when the field was
        /// already null.
        /// </summary>
        private void DestroySplittingGeometryProperty()
        {
            // Sets the inherited flag. No destroyer resets it, so it stays true after the first
            // destroyer runs.
            m_InPropertyDestroyer = true;
            EntityReferenceViewModelCollection temp = m_SplittingGeometry;
            m_SplittingGeometry = null;
            RaisePropertyChanged("SplittingGeometry");
            if (temp != null) temp.Dispose();
            // Keeps this instance reachable until the destroyer finishes, even though nothing
            // after the dispose call reads it.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// DisplayName carries the same string that the destroyer passes to RaisePropertyChanged.
        /// </summary>
        [DisplayName("OperationMethodAs")]
        public EditableOperationMethodViewModel OperationMethodAs
        {
            get { return m_OperationMethodAs; }
        }

        /// <summary>
        /// Same sequence as the other destroyers: clear the field, notify, then dispose the nested
        /// operation-method view model.
        /// </summary>
        private void DestroyOperationMethodAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableOperationMethodViewModel temp = m_OperationMethodAs;
            m_OperationMethodAs = null;
            RaisePropertyChanged("OperationMethodAs");
            if (temp != null) temp.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("ProjectUsingCPlane")]
        public EditableBoolViewModel ProjectUsingCPlane
        {
            get { return m_ProjectUsingCPlane; }
        }

        /// <summary>
        /// After this runs, bindings to ProjectUsingCPlane receive null instead of the bool holder.
        /// </summary>
        private void DestroyProjectUsingCPlaneProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel temp = m_ProjectUsingCPlane;
            m_ProjectUsingCPlane = null;
            RaisePropertyChanged("ProjectUsingCPlane");
            if (temp != null) temp.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("ExtendToEdge")]
        public EditableBoolViewModel ExtendToEdge
        {
            get { return m_ExtendToEdge; }
        }

        private void DestroyExtendToEdgeProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel temp = m_ExtendToEdge;
            m_ExtendToEdge = null;
            RaisePropertyChanged("ExtendToEdge");
            if (temp != null) temp.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("FlowlineMethodAs")]
        public EditableFlowlineMethodViewModel FlowlineMethodAs
        {
            get { return m_FlowlineMethodAs; }
        }

        /// <summary>
        /// Disposing the old wrapper runs its own Dispose override, which in turn forwards to
        /// FlowlineMethodViewModelBase.
        /// </summary>
        private void DestroyFlowlineMethodAsProperty()
        {
            m_InPropertyDestroyer = true;
            EditableFlowlineMethodViewModel temp = m_FlowlineMethodAs;
            m_FlowlineMethodAs = null;
            RaisePropertyChanged("FlowlineMethodAs");
            if (temp != null) temp.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SelectionTarget")]
        public EditableStringViewModel SelectionTarget
        {
            get { return m_SelectionTarget; }
        }

        /// <summary>
        /// SelectionTarget and Position use the same string-holder teardown: clear, notify,
        /// dispose.
        /// </summary>
        private void DestroySelectionTargetProperty()
        {
            m_InPropertyDestroyer = true;
            EditableStringViewModel temp = m_SelectionTarget;
            m_SelectionTarget = null;
            RaisePropertyChanged("SelectionTarget");
            if (temp != null) temp.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("Position")]
        public EditableStringViewModel Position
        {
            get { return m_Position; }
        }

        private void DestroyPositionProperty()
        {
            m_InPropertyDestroyer = true;
            EditableStringViewModel temp = m_Position;
            m_Position = null;
            RaisePropertyChanged("Position");
            if (temp != null) temp.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("OKNewCommand")]
        public ICommand OKNewCommand
        {
            get { return m_OKNewCommand; }
        }

        /// <summary>
        /// ICommand is not itself IDisposable, so the old command is disposed only if its runtime
        /// type implements IDisposable; otherwise it is simply dropped.
        /// </summary>
        private void DestroyOKNewCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand temp = m_OKNewCommand;
            m_OKNewCommand = null;
            RaisePropertyChanged("OKNewCommand");
            IDisposable disposable = temp as IDisposable;
            if (disposable != null) disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SelectTargetCommand")]
        public ICommand SelectTargetCommand
        {
            get { return m_SelectTargetCommand; }
        }

        /// <summary>
        /// Same command teardown as OKNewCommand. Bindings see null before the old command is
        /// disposed.
        /// </summary>
        private void DestroySelectTargetCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand temp = m_SelectTargetCommand;
            m_SelectTargetCommand = null;
            RaisePropertyChanged("SelectTargetCommand");
            IDisposable disposable = temp as IDisposable;
            if (disposable != null) disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("RemoveSplittingGeometryCommand")]
        public ICommand RemoveSplittingGeometryCommand
        {
            get { return m_RemoveSplittingGeometryCommand; }
        }

        /// <summary>
        /// The remove, add and reselect commands for the splitting geometry are each released
        /// independently, in registration order.
        /// </summary>
        private void DestroyRemoveSplittingGeometryCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand temp = m_RemoveSplittingGeometryCommand;
            m_RemoveSplittingGeometryCommand = null;
            RaisePropertyChanged("RemoveSplittingGeometryCommand");
            IDisposable disposable = temp as IDisposable;
            if (disposable != null) disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("AddSplittingGeometryCommand")]
        public ICommand AddSplittingGeometryCommand
        {
            get { return m_AddSplittingGeometryCommand; }
        }

        private void DestroyAddSplittingGeometryCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand temp = m_AddSplittingGeometryCommand;
            m_AddSplittingGeometryCommand = null;
            RaisePropertyChanged("AddSplittingGeometryCommand");
            IDisposable disposable = temp as IDisposable;
            if (disposable != null) disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("ReselectSplittingGeometryCommand")]
        public ICommand ReselectSplittingGeometryCommand
        {
            get { return m_ReselectSplittingGeometryCommand; }
        }

        /// <summary>
        /// After this runs, ReselectSplittingGeometryCommand returns null to any later reader.
        /// </summary>
        private void DestroyReselectSplittingGeometryCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand temp = m_ReselectSplittingGeometryCommand;
            m_ReselectSplittingGeometryCommand = null;
            RaisePropertyChanged("ReselectSplittingGeometryCommand");
            IDisposable disposable = temp as IDisposable;
            if (disposable != null) disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SelectPositionCommand")]
        public ICommand SelectPositionCommand
        {
            get { return m_SelectPositionCommand; }
        }

        private void DestroySelectPositionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand temp = m_SelectPositionCommand;
            m_SelectPositionCommand = null;
            RaisePropertyChanged("SelectPositionCommand");
            IDisposable disposable = temp as IDisposable;
            if (disposable != null) disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("TargetNameGotFocusCommand")]
        public ICommand TargetNameGotFocusCommand
        {
            get { return m_TargetNameGotFocusCommand; }
        }

        /// <summary>
        /// The focus-tracking commands are torn down in the same way as the action commands.
        /// </summary>
        private void DestroyTargetNameGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand temp = m_TargetNameGotFocusCommand;
            m_TargetNameGotFocusCommand = null;
            RaisePropertyChanged("TargetNameGotFocusCommand");
            IDisposable disposable = temp as IDisposable;
            if (disposable != null) disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SplittingGeometryItemGotFocusCommand")]
        public ICommand SplittingGeometryItemGotFocusCommand
        {
            get { return m_SplittingGeometryItemGotFocusCommand; }
        }

        private void DestroySplittingGeometryItemGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand temp = m_SplittingGeometryItemGotFocusCommand;
            m_SplittingGeometryItemGotFocusCommand = null;
            RaisePropertyChanged("SplittingGeometryItemGotFocusCommand");
            IDisposable disposable = temp as IDisposable;
            if (disposable != null) disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("SplittingGeometryItemLostFocusCommand")]
        public ICommand SplittingGeometryItemLostFocusCommand
        {
            get { return m_SplittingGeometryItemLostFocusCommand; }
        }

        private void DestroySplittingGeometryItemLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand temp = m_SplittingGeometryItemLostFocusCommand;
            m_SplittingGeometryItemLostFocusCommand = null;
            RaisePropertyChanged("SplittingGeometryItemLostFocusCommand");
            IDisposable disposable = temp as IDisposable;
            if (disposable != null) disposable.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("PositionGotFocusCommand")]
        public ICommand PositionGotFocusCommand
        {
            get { return m_PositionGotFocusCommand; }
        }

        /// <summary>
        /// The last destroyer registered in the constructor. It follows the same clear, notify,
        /// dispose sequence.
        /// </summary>
        private void DestroyPositionGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand temp = m_PositionGotFocusCommand;
            m_PositionGotFocusCommand = null;
            RaisePropertyChanged("PositionGotFocusCommand");
            IDisposable disposable = temp as IDisposable;
            if (disposable != null) disposable.Dispose();
            GC.KeepAlive(this);
        }
    }
}
