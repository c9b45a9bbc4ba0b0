/*
 * Backs a manual pattern dialog for solids with commands that forward clicks, selection changes
 * and focus changes to a native pattern manager. It also holds editable fields for preview, name,
 * history and target body, plus two reference collections assigned through callbacks given to
 * SetInstanceReferences and SetEntityReferences. The constructor sets every command, field and
 * collection through private setters. Each non-null assignment registers a lambda that sets the
 * same property, so calling that lambda with null later clears the property, raises
 * PropertyChanged and disposes what it held. Only the pattern type stays managed:
 * SetPatternTypeCommand stores its integer in OperationType instead of calling the native manager.
 */
namespace JalnoNor.Interop
{
    using ManagedUI.Interop;
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    public partial class SolidsManualPatternManagerViewModel : DialogCommandsViewModel
    {
        /// <summary>
        /// Whichever of _UnitialiseProperties or Dispose(true) runs first sets this flag; the other
        /// then sees it already set.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Backing fields for the commands. Each is written only by its property's private setter,
        /// which disposes the command it replaces.
        /// </summary>
        private ICommand m_PreviewCommand;
        private ICommand m_OKNewCommand;
        private ICommand m_OKRegenCommand;
        private ICommand m_SetPatternTypeCommand;
        private ICommand m_SelectSolidBodyCommand;
        private ICommand m_TargetBodyNameGotFocusCommand;
        private ICommand m_TargetBodyNameLostFocusCommand;
        private ICommand m_AddSelectionCommand;
        private ICommand m_MakeSelectionCommand;
        private ICommand m_DeleteEntityCommand;
        private ICommand m_AddInstanceCommand;
        private ICommand m_RemoveInstanceCommand;
        private ICommand m_ListGotFocusCommand;
        private ICommand m_ListLostFocusCommand;
        private ICommand m_ResultListGotFocusCommand;
        private ICommand m_ResultListLostFocusCommand;
        /// <summary>
        /// Editable field view models; replacing one disposes the previous instance.
        /// </summary>
        private EditableBoolViewModel m_Preview;
        private EditableStringViewModel m_Name;
        private EditableBoolViewModel m_DoNotCreateModelHistory;
        private EditableStringViewModel m_TargetBodyName;
        /// <summary>
        /// Reference collections assigned by the callbacks given to SetInstanceReferences and
        /// SetEntityReferences; a replaced collection is disposed.
        /// </summary>
        private SolidInstanceReferenceViewModelCollection m_SolidInstanceReferences;
        private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;

        /// <summary>
        /// The pointer goes to DialogCommandsViewModel; the command lambdas read NativeModel only
        /// when they execute.
        /// </summary>
        public unsafe SolidsManualPatternManagerViewModel(global::ISolidsManualPatternManager* pNativeModel)
            : base(pNativeModel)
        {
            // Each lambda calls a native handler at execution time. The order of the assignments
            // here only sets the order in which their destroyers are registered.
            PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
            // OKNew executes NativeModel.OnOKCommand, not a handler named after OKNew.
            OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
            // Unlike the others, this command takes an int parameter and stays in managed code,
            // storing the value in OperationType. For example, executing it with 1 sets
            // OperationType to 1 and raises its change.
            SetPatternTypeCommand = new ManagedUI.DelegateCommand<int>(value => OnSetPatternTypeCommand(value));
            SelectSolidBodyCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectSolidBodyCommand());
            // Got-focus and lost-focus for the target body name, the list and the result list are
            // separate commands, each calling its own native handler. This class records no focus
            // state; each event goes straight to the native manager.
            TargetBodyNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameGotFocusCommand());
            TargetBodyNameLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameLostFocusCommand());
            AddSelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddSelectionCommand());
            MakeSelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnMakeSelectionCommand());
            DeleteEntityCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnDeleteEntityCommand());
            AddInstanceCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddInstanceCommand());
            RemoveInstanceCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveInstanceCommand());
            ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
            ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
            ResultListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnResultListGotFocusCommand());
            ResultListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnResultListLostFocusCommand());
            // The four editable fields start as fresh, separate instances, so Preview and
            // DoNotCreateModelHistory are distinct objects even though both are bool fields.
            Preview = new EditableBoolViewModel();
            Name = new EditableStringViewModel();
            DoNotCreateModelHistory = new EditableBoolViewModel();
            TargetBodyName = new EditableStringViewModel();
            // The host fills the pattern's instances and its target bodies.
            SetInstanceReferences(collection => SolidInstanceReferences = collection, null);
            SetEntityReferences(collection => SolidEntityReferences = collection, null);
        }


        /// <summary>
        /// Only sets m_IsDisposed, the same flag Dispose(true) checks. If this runs first, a later
        /// Dispose(true) skips its flag update but still calls base.Dispose(true).
        /// </summary>
        private void _UnitialiseProperties()
        {
            if (m_IsDisposed)
                return;
            m_IsDisposed = true;
        }

        private void _AddChildrenToObserver() { }

        [DisplayName("Preview")]
        public ICommand PreviewCommand
        {
            get
            {
                // The field is copied to a local before GC.KeepAlive(this), so the instance stays
                // reachable until the read is done.
                ICommand command = m_PreviewCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    // Registration happens before the change check and only for non-null values.
                    // The lambda sets PreviewCommand, so calling it with null reruns this setter,
                    // which nulls the field, raises the change and disposes the command.
                    RegisterCommandDestroyer(new Action<ICommand>(v => PreviewCommand = v));
                }
                ICommand command = m_PreviewCommand;
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    m_PreviewCommand = value;
                    RaisePropertyChanged("PreviewCommand");
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("OKNew")]
        public ICommand OKNewCommand
        {
            get
            {
                ICommand command = m_OKNewCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(v => OKNewCommand = v));
                }
                ICommand command = m_OKNewCommand;
                // The object casts make this a reference comparison. Assigning the instance
                // already held skips the event and the disposal, but still registers another
                // destroyer above.
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    m_OKNewCommand = value;
                    RaisePropertyChanged("OKNewCommand");
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("OKRegen")]
        public ICommand OKRegenCommand
        {
            get
            {
                ICommand command = m_OKRegenCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(v => OKRegenCommand = v));
                }
                ICommand command = m_OKRegenCommand;
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    m_OKRegenCommand = value;
                    // The event fires after the field changes, so a handler that reads
                    // OKRegenCommand sees the new command.
                    RaisePropertyChanged("OKRegenCommand");
                    // Disposal comes last, after the field no longer references the old command,
                    // so the getter never returns a disposed command.
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SetPatternType")]
        public ICommand SetPatternTypeCommand
        {
            get
            {
                // Returns the DelegateCommand<int> created in the constructor, or null after the
                // registered lambda has been called with null.
                ICommand command = m_SetPatternTypeCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(v => SetPatternTypeCommand = v));
                }
                ICommand command = m_SetPatternTypeCommand;
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    m_SetPatternTypeCommand = value;
                    RaisePropertyChanged("SetPatternTypeCommand");
                    IDisposable disp = old as IDisposable;
                    // Only an old command that implements IDisposable is disposed; any other
                    // ICommand is simply dropped.
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                // This final GC.KeepAlive(this) keeps the instance alive until the whole setter,
                // including disposal of the old command, has finished.
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SelectSolidBody")]
        public ICommand SelectSolidBodyCommand
        {
            get
            {
                ICommand command = m_SelectSolidBodyCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                // Trace for teardown: the field holds command A and the lambda is called with
                // null. Nothing is registered, A differs from null, the field becomes null,
                // SelectSolidBodyCommand is announced and A is disposed.
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(v => SelectSolidBodyCommand = v));
                }
                ICommand command = m_SelectSolidBodyCommand;
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    m_SelectSolidBodyCommand = value;
                    RaisePropertyChanged("SelectSolidBodyCommand");
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("TargetBodyNameGotFocus")]
        public ICommand TargetBodyNameGotFocusCommand
        {
            get
            {
                ICommand command = m_TargetBodyNameGotFocusCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(v => TargetBodyNameGotFocusCommand = v));
                }
                ICommand command = m_TargetBodyNameGotFocusCommand;
                // A second call with null finds the field already null, so nothing happens beyond
                // GC.KeepAlive.
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    m_TargetBodyNameGotFocusCommand = value;
                    RaisePropertyChanged("TargetBodyNameGotFocusCommand");
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("TargetBodyNameLostFocus")]
        public ICommand TargetBodyNameLostFocusCommand
        {
            get
            {
                ICommand command = m_TargetBodyNameLostFocusCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(v => TargetBodyNameLostFocusCommand = v));
                }
                ICommand command = m_TargetBodyNameLostFocusCommand;
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    m_TargetBodyNameLostFocusCommand = value;
                    // The string must match the property name exactly, or bindings to
                    // TargetBodyNameLostFocusCommand are not refreshed.
                    RaisePropertyChanged("TargetBodyNameLostFocusCommand");
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("AddSelection")]
        public ICommand AddSelectionCommand
        {
            get
            {
                ICommand command = m_AddSelectionCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    // Each non-null assignment adds one more destroyer. The constructor assigns
                    // once, so construction registers one destroyer per command.
                    RegisterCommandDestroyer(new Action<ICommand>(v => AddSelectionCommand = v));
                }
                ICommand command = m_AddSelectionCommand;
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    m_AddSelectionCommand = value;
                    RaisePropertyChanged("AddSelectionCommand");
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// DisplayName supplies the label read from component metadata, for example by property
        /// grids. It does not change the binding path.
        /// </summary>
        [DisplayName("MakeSelection")]
        public ICommand MakeSelectionCommand
        {
            get
            {
                ICommand command = m_MakeSelectionCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(v => MakeSelectionCommand = v));
                }
                ICommand command = m_MakeSelectionCommand;
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    m_MakeSelectionCommand = value;
                    RaisePropertyChanged("MakeSelectionCommand");
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("DeleteEntity")]
        public ICommand DeleteEntityCommand
        {
            get
            {
                ICommand command = m_DeleteEntityCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(v => DeleteEntityCommand = v));
                }
                ICommand command = m_DeleteEntityCommand;
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    m_DeleteEntityCommand = value;
                    RaisePropertyChanged("DeleteEntityCommand");
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("AddInstance")]
        public ICommand AddInstanceCommand
        {
            get
            {
                ICommand command = m_AddInstanceCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(v => AddInstanceCommand = v));
                }
                ICommand command = m_AddInstanceCommand;
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    m_AddInstanceCommand = value;
                    RaisePropertyChanged("AddInstanceCommand");
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("RemoveInstance")]
        public ICommand RemoveInstanceCommand
        {
            get
            {
                ICommand command = m_RemoveInstanceCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(v => RemoveInstanceCommand = v));
                }
                ICommand command = m_RemoveInstanceCommand;
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    m_RemoveInstanceCommand = value;
                    RaisePropertyChanged("RemoveInstanceCommand");
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ListGotFocus")]
        public ICommand ListGotFocusCommand
        {
            get
            {
                ICommand command = m_ListGotFocusCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(v => ListGotFocusCommand = v));
                }
                // Construction trace: the constructor assigns command C while the field is null. C
                // differs, so the field becomes C and ListGotFocusCommand is announced, with
                // nothing to dispose.
                ICommand command = m_ListGotFocusCommand;
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    m_ListGotFocusCommand = value;
                    RaisePropertyChanged("ListGotFocusCommand");
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ListLostFocus")]
        public ICommand ListLostFocusCommand
        {
            get
            {
                ICommand command = m_ListLostFocusCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(v => ListLostFocusCommand = v));
                }
                ICommand command = m_ListLostFocusCommand;
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    m_ListLostFocusCommand = value;
                    RaisePropertyChanged("ListLostFocusCommand");
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ResultListGotFocus")]
        public ICommand ResultListGotFocusCommand
        {
            get
            {
                ICommand command = m_ResultListGotFocusCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(v => ResultListGotFocusCommand = v));
                }
                ICommand command = m_ResultListGotFocusCommand;
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    m_ResultListGotFocusCommand = value;
                    RaisePropertyChanged("ResultListGotFocusCommand");
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ResultListLostFocus")]
        public ICommand ResultListLostFocusCommand
        {
            get
            {
                ICommand command = m_ResultListLostFocusCommand;
                GC.KeepAlive(this);
                return command;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new Action<ICommand>(v => ResultListLostFocusCommand = v));
                }
                ICommand command = m_ResultListLostFocusCommand;
                if ((object)command != (object)value)
                {
                    ICommand old = command;
                    m_ResultListLostFocusCommand = value;
                    RaisePropertyChanged("ResultListLostFocusCommand");
                    IDisposable disp = old as IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel Preview
        {
            get
            {
                EditableBoolViewModel boolViewModel = m_Preview;
                GC.KeepAlive(this);
                return boolViewModel;
            }
            private set
            {
                if (value != null)
                {
                    // Bool fields register through RegisterPropertyDestroyer, string fields
                    // through RegisterPropertyDestroyer2, and the two collections through
                    // RegisterPropertyDestroyer4 and 3. In each case the lambda sets this same
                    // property.
                    RegisterPropertyDestroyer(new Action<EditableBoolViewModel>(v => Preview = v));
                }
                EditableBoolViewModel old = m_Preview;
                // Unlike the command setters, this comparison uses the type's != operator. The old
                // value is also disposed directly rather than after an IDisposable check.
                if (old != value)
                {
                    m_Preview = value;
                    RaisePropertyChanged("Preview");
                    // old is null on the first assignment from the constructor, so the
                    // null-conditional call skips disposal then.
                    old?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public EditableStringViewModel Name
        {
            get
            {
                EditableStringViewModel stringViewModel = m_Name;
                GC.KeepAlive(this);
                return stringViewModel;
            }
            private set
            {
                if (value != null)
                {
                    RegisterPropertyDestroyer2(new Action<EditableStringViewModel>(v => Name = v));
                }
                EditableStringViewModel old = m_Name;
                if (old != value)
                {
                    // Name is swapped only as a whole object. Edits inside the current
                    // EditableStringViewModel raise no change for Name here.
                    m_Name = value;
                    RaisePropertyChanged("Name");
                    old?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel DoNotCreateModelHistory
        {
            get
            {
                EditableBoolViewModel boolViewModel = m_DoNotCreateModelHistory;
                GC.KeepAlive(this);
                return boolViewModel;
            }
            private set
            {
                if (value != null)
                {
                    // The lambda captures this, so the registered delegate keeps this view model
                    // reachable for as long as the delegate is stored.
                    RegisterPropertyDestroyer(new Action<EditableBoolViewModel>(v => DoNotCreateModelHistory = v));
                }
                EditableBoolViewModel old = m_DoNotCreateModelHistory;
                if (old != value)
                {
                    m_DoNotCreateModelHistory = value;
                    RaisePropertyChanged("DoNotCreateModelHistory");
                    old?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public EditableStringViewModel TargetBodyName
        {
            get
            {
                EditableStringViewModel stringViewModel = m_TargetBodyName;
                GC.KeepAlive(this);
                return stringViewModel;
            }
            private set
            {
                if (value != null)
                {
                    RegisterPropertyDestroyer2(new Action<EditableStringViewModel>(v => TargetBodyName = v));
                }
                EditableStringViewModel old = m_TargetBodyName;
                if (old != value)
                {
                    m_TargetBodyName = value;
                    RaisePropertyChanged("TargetBodyName");
                    old?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public SolidInstanceReferenceViewModelCollection SolidInstanceReferences
        {
            get
            {
                SolidInstanceReferenceViewModelCollection references = m_SolidInstanceReferences;
                GC.KeepAlive(this);
                return references;
            }
            private set
            {
                if (value != null)
                {
                    RegisterPropertyDestroyer4(new Action<SolidInstanceReferenceViewModelCollection>(v => SolidInstanceReferences = v));
                }
                SolidInstanceReferenceViewModelCollection old = m_SolidInstanceReferences;
                // When the callback from SetInstanceReferences delivers a new collection, this
                // setter announces it and disposes the collection it replaces.
                if (old != value)
                {
                    m_SolidInstanceReferences = value;
                    // Listeners are called before the old collection is disposed, so it is still
                    // usable while the event runs.
                    RaisePropertyChanged("SolidInstanceReferences");
                    old?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get
            {
                SolidEntityReferenceViewModelCollection references = m_SolidEntityReferences;
                GC.KeepAlive(this);
                return references;
            }
            private set
            {
                if (value != null)
                {
                    RegisterPropertyDestroyer3(new Action<SolidEntityReferenceViewModelCollection>(v => SolidEntityReferences = v));
                }
                SolidEntityReferenceViewModelCollection old = m_SolidEntityReferences;
                if (old != value)
                {
                    m_SolidEntityReferences = value;
                    RaisePropertyChanged("SolidEntityReferences");
                    // Disposing the old collection here means code holding the previous
                    // SolidEntityReferences must not keep using it after a replacement.
                    old?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Stores the command parameter unchanged, with no range check, so any int, negatives
        /// included, ends up in OperationType.
        /// </summary>
        private void OnSetPatternTypeCommand(int value) => OperationType = value;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    // The return inside the try still passes through the finally, so
                    // base.Dispose(true) runs on every call with true, even after the flag is set.
                    if (m_IsDisposed)
                        return;
                    m_IsDisposed = true;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // With false, only base.Dispose(false) runs and m_IsDisposed is left unchanged.
                try { }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Holds the last value set, either directly or through SetPatternTypeCommand; it is 0
        /// until then.
        /// </summary>
        private int m_OperationType;

        public int OperationType
        {
            get { return m_OperationType; }
            // Raises PropertyChanged on every assignment, even when the value is unchanged, so
            // setting 2 twice sends two notifications.
            set { m_OperationType = value; RaisePropertyChanged("OperationType"); }
        }
    }
}
