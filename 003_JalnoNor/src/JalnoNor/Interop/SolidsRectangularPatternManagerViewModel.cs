/*
 * Presents a native rectangular-pattern dialog model to a data-bound UI as commands, editable
 * values and two reference collections. The constructor builds each command as a delegate. All but
 * one call a method on NativeModel when executed; SetPatternType only stores an int in
 * OperationType on the managed side. Every property setter runs the same sequence: register a
 * callback with the base class that reassigns the property through this same setter, swap the
 * backing field, raise PropertyChanged, then dispose the replaced object. Dispose sets a flag on
 * the disposing path, and both paths hand the rest of the teardown to DialogViewModelBase.Dispose.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ManagedUI.Interop;
using JalnoNor.Interop;

namespace JalnoNor.Interop
{
    /// <summary>
    /// DialogViewModelBase supplies NativeModel, RaisePropertyChanged and the Register*Destroyer
    /// and Create*Collection hooks used throughout. Every public property except OperationType has
    /// a private setter, so only code in this class, including the callbacks it registers, can
    /// replace a value.
    /// </summary>
    public class SolidsRectangularPatternManagerViewModel : DialogViewModelBase
    {
        /// <summary>
        /// The native model pointer goes to the base constructor unchanged. None of the command
        /// lambdas below use pNativeModel; each one goes through NativeModel instead.
        /// </summary>
        public unsafe SolidsRectangularPatternManagerViewModel(ISolidsRectangularPatternManager* pNativeModel)
            : base(pNativeModel)
        {
            // Each command lambda reads NativeModel when the command executes, not when it is
            // built. Assigning through the property rather than the field also registers a
            // destroyer callback for the command with the base class.
            PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
            // OKNew executes NativeModel.OnOKCommand, while OKRegen executes OnOKRegenCommand.
            // This is the only command whose property name and native method name differ.
            OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
            // This is the only generic command: it takes an int, so a binding that passes 1 ends
            // in OperationType = 1. It never calls the native model.
            SetPatternTypeCommand = new ManagedUI.DelegateCommand<int>(value => OnSetPatternTypeCommand(value));
            // From here on, each command takes no parameter and forwards one-to-one to the native
            // method with the same stem, such as SelectSolidBody to OnSelectSolidBodyCommand. This
            // class keeps no state of its own for them.
            SelectSolidBodyCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectSolidBodyCommand());
            // Got/LostFocus pairs exist for the target body name, the entity list and the result
            // list. Each half is its own command, so entering and leaving are forwarded as
            // separate native calls.
            TargetBodyNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameGotFocusCommand());
            TargetBodyNameLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetBodyNameLostFocusCommand());
            AddSelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddSelectionCommand());
            MakeSelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnMakeSelectionCommand());
            DeleteEntityCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnDeleteEntityCommand());
            RemoveInstanceCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveInstanceCommand());
            ResetInstanceCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnResetInstanceCommand());
            ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
            ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
            ResultListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnResultListGotFocusCommand());
            ResultListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnResultListLostFocusCommand());
            // The editable values start as fresh wrappers. Each assignment goes through its
            // setter, so each one registers a destroyer callback and raises PropertyChanged once;
            // the previous value is null, so nothing is disposed.
            Preview = new EditableBoolViewModel();
            Name = new EditableStringViewModel();
            DoNotCreateModelHistory = new EditableBoolViewModel();
            TargetBodyName = new EditableStringViewModel();
            // Direction one and direction two each get an instance count (int), a distance and an
            // angle (double), and two reverse flags (bool). RelativeToDirOne is the one extra
            // value in direction two.
            DirectionOneInstances = new EditableIntViewModel();
            DirectionOneDistance = new EditableDoubleViewModel();
            DirectionOneAngle = new EditableDoubleViewModel();
            DirectionOneReverse = new EditableBoolViewModel();
            DirectionOneReverseBoth = new EditableBoolViewModel();
            DirectionTwoInstances = new EditableIntViewModel();
            DirectionTwoDistance = new EditableDoubleViewModel();
            DirectionTwoAngle = new EditableDoubleViewModel();
            RelativeToDirOne = new EditableBoolViewModel();
            DirectionTwoReverse = new EditableBoolViewModel();
            DirectionTwoReverseBoth = new EditableBoolViewModel();
            // The host fills the pattern's instances and its target bodies.
            CreateInstanceCollection(collection => SolidInstanceReferences = collection, null);
            // Both collections arrive through callbacks rather than return values. Each callback
            // assigns through the property setter, so a collection handed over later, or handed
            // over again, replaces and disposes the one before it. The second argument is null for
            // both calls.
            CreateEntityCollection(collection => SolidEntityReferences = collection, null);
        }

        /// <summary>
        /// This method does no teardown of its own. Both paths end in base.Dispose with the same
        /// disposing flag, and the try/finally shape keeps that call running even if the guarded
        /// block throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // m_IsDisposed goes from false to true on the first Dispose(true) only. A
                    // second Dispose(true) leaves it set and still reaches base.Dispose, so
                    // repeated calls are passed on to the base rather than stopped here.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
                // The return keeps the disposing path from also running the block below, so
                // base.Dispose runs once per call.
                return;
            }
            // The disposing == false path touches no field, not even m_IsDisposed, and goes
            // straight to the base.
            try
            {
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// DisplayName gives the command a name without the Command suffix to any code that reads
        /// DisplayNameAttribute. Every command property carries one built the same way.
        /// </summary>
        [DisplayName("Preview")]
        public ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
            // Every command setter works the same way. A non-null value first registers a
            // destroyer delegate with the base class; whenever the base invokes that delegate with
            // a command, including null, it assigns that command back through this setter, so
            // base-driven replacement takes the same swap, notify and dispose steps. Registration
            // happens on each non-null set, even when the value equals the current one.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand command)
                    {
                        PreviewCommand = command;
                    });
                }
                // Because of the reference comparison, reassigning the same instance does nothing
                // beyond registration: there is no notification and no disposal.
                ICommand previous = m_PreviewCommand;
                if (previous != value)
                {
                    // The old command is disposed only when it implements IDisposable; a plain
                    // ICommand is simply dropped. A null previous value gives a null cast, so
                    // nothing is called.
                    IDisposable disposable = previous as IDisposable;
                    m_PreviewCommand = value;
                    // Listeners are notified before the old command is disposed, so a handler that
                    // re-reads PreviewCommand gets the new value while the old instance has not
                    // yet been disposed.
                    RaisePropertyChanged("PreviewCommand");
                    disposable?.Dispose();
                }
                // Keeps this instance reachable until the setter finishes, so it cannot be
                // collected and finalized part-way through the call.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Executes NativeModel.OnOKCommand. Its setter repeats the steps described on
        /// PreviewCommand, using its own field and notification name.
        /// </summary>
        [DisplayName("OKNew")]
        public ICommand OKNewCommand
        {
            get
            {
                return m_OKNewCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand command)
                    {
                        OKNewCommand = command;
                    });
                }
                ICommand previous = m_OKNewCommand;
                if (previous != value)
                {
                    IDisposable disposable = previous as IDisposable;
                    m_OKNewCommand = value;
                    RaisePropertyChanged("OKNewCommand");
                    disposable?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("OKRegen")]
        public ICommand OKRegenCommand
        {
            get
            {
                return m_OKRegenCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand command)
                    {
                        OKRegenCommand = command;
                    });
                }
                ICommand previous = m_OKRegenCommand;
                if (previous != value)
                {
                    IDisposable disposable = previous as IDisposable;
                    m_OKRegenCommand = value;
                    // The string passed to RaisePropertyChanged must match the property name
                    // exactly for bindings to refresh. For example, renaming OKRegenCommand also
                    // requires changing "OKRegenCommand" here.
                    RaisePropertyChanged("OKRegenCommand");
                    disposable?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Holds the managed-only command. Executing it with an int, for example 3, sets
        /// OperationType and raises an OperationType change; this property itself changes only when
        /// the command object is replaced.
        /// </summary>
        [DisplayName("SetPatternType")]
        public ICommand SetPatternTypeCommand
        {
            get
            {
                return m_SetPatternTypeCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand command)
                    {
                        SetPatternTypeCommand = command;
                    });
                }
                ICommand previous = m_SetPatternTypeCommand;
                if (previous != value)
                {
                    IDisposable disposable = previous as IDisposable;
                    m_SetPatternTypeCommand = value;
                    RaisePropertyChanged("SetPatternTypeCommand");
                    disposable?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Executes NativeModel.OnSelectSolidBodyCommand. Replacing it disposes the old command
        /// only if that command implements IDisposable.
        /// </summary>
        [DisplayName("SelectSolidBody")]
        public ICommand SelectSolidBodyCommand
        {
            get
            {
                return m_SelectSolidBodyCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand command)
                    {
                        SelectSolidBodyCommand = command;
                    });
                }
                ICommand previous = m_SelectSolidBodyCommand;
                if (previous != value)
                {
                    IDisposable disposable = previous as IDisposable;
                    m_SelectSolidBodyCommand = value;
                    RaisePropertyChanged("SelectSolidBodyCommand");
                    disposable?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Executes NativeModel.OnTargetBodyNameGotFocusCommand without arguments, so no focus
        /// details reach the native side from this class.
        /// </summary>
        [DisplayName("TargetBodyNameGotFocus")]
        public ICommand TargetBodyNameGotFocusCommand
        {
            get
            {
                return m_TargetBodyNameGotFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand command)
                    {
                        TargetBodyNameGotFocusCommand = command;
                    });
                }
                ICommand previous = m_TargetBodyNameGotFocusCommand;
                if (previous != value)
                {
                    IDisposable disposable = previous as IDisposable;
                    m_TargetBodyNameGotFocusCommand = value;
                    RaisePropertyChanged("TargetBodyNameGotFocusCommand");
                    disposable?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Executes NativeModel.OnTargetBodyNameLostFocusCommand. The two focus commands are
        /// independent objects, so replacing one leaves the other untouched.
        /// </summary>
        [DisplayName("TargetBodyNameLostFocus")]
        public ICommand TargetBodyNameLostFocusCommand
        {
            get
            {
                return m_TargetBodyNameLostFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand command)
                    {
                        TargetBodyNameLostFocusCommand = command;
                    });
                }
                ICommand previous = m_TargetBodyNameLostFocusCommand;
                if (previous != value)
                {
                    IDisposable disposable = previous as IDisposable;
                    m_TargetBodyNameLostFocusCommand = value;
                    RaisePropertyChanged("TargetBodyNameLostFocusCommand");
                    disposable?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Executes NativeModel.OnAddSelectionCommand. Neither this command nor MakeSelection
        /// changes SolidEntityReferences or SolidInstanceReferences on the managed side.
        /// </summary>
        [DisplayName("AddSelection")]
        public ICommand AddSelectionCommand
        {
            get
            {
                return m_AddSelectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand command)
                    {
                        AddSelectionCommand = command;
                    });
                }
                ICommand previous = m_AddSelectionCommand;
                if (previous != value)
                {
                    IDisposable disposable = previous as IDisposable;
                    m_AddSelectionCommand = value;
                    RaisePropertyChanged("AddSelectionCommand");
                    disposable?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Executes NativeModel.OnMakeSelectionCommand, a separate native entry point from the one
        /// AddSelection uses.
        /// </summary>
        [DisplayName("MakeSelection")]
        public ICommand MakeSelectionCommand
        {
            get
            {
                return m_MakeSelectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand command)
                    {
                        MakeSelectionCommand = command;
                    });
                }
                ICommand previous = m_MakeSelectionCommand;
                if (previous != value)
                {
                    IDisposable disposable = previous as IDisposable;
                    m_MakeSelectionCommand = value;
                    RaisePropertyChanged("MakeSelectionCommand");
                    disposable?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Executes NativeModel.OnDeleteEntityCommand with no parameter, so which entity is removed
        /// is not decided by a command argument from this class.
        /// </summary>
        [DisplayName("DeleteEntity")]
        public ICommand DeleteEntityCommand
        {
            get
            {
                return m_DeleteEntityCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand command)
                    {
                        DeleteEntityCommand = command;
                    });
                }
                ICommand previous = m_DeleteEntityCommand;
                if (previous != value)
                {
                    IDisposable disposable = previous as IDisposable;
                    m_DeleteEntityCommand = value;
                    RaisePropertyChanged("DeleteEntityCommand");
                    disposable?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Executes NativeModel.OnRemoveInstanceCommand. Like DeleteEntity, it passes no index, so
        /// the instance to remove is not chosen here.
        /// </summary>
        [DisplayName("RemoveInstance")]
        public ICommand RemoveInstanceCommand
        {
            get
            {
                return m_RemoveInstanceCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand command)
                    {
                        RemoveInstanceCommand = command;
                    });
                }
                ICommand previous = m_RemoveInstanceCommand;
                if (previous != value)
                {
                    IDisposable disposable = previous as IDisposable;
                    m_RemoveInstanceCommand = value;
                    RaisePropertyChanged("RemoveInstanceCommand");
                    disposable?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Executes NativeModel.OnResetInstanceCommand with no argument.
        /// </summary>
        [DisplayName("ResetInstance")]
        public ICommand ResetInstanceCommand
        {
            get
            {
                return m_ResetInstanceCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand command)
                    {
                        ResetInstanceCommand = command;
                    });
                }
                ICommand previous = m_ResetInstanceCommand;
                if (previous != value)
                {
                    IDisposable disposable = previous as IDisposable;
                    m_ResetInstanceCommand = value;
                    RaisePropertyChanged("ResetInstanceCommand");
                    disposable?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// ListGotFocus and ListLostFocus forward to OnListGotFocusCommand and
        /// OnListLostFocusCommand. The ResultList pair below are separate commands with their own
        /// native methods.
        /// </summary>
        [DisplayName("ListGotFocus")]
        public ICommand ListGotFocusCommand
        {
            get
            {
                return m_ListGotFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand command)
                    {
                        ListGotFocusCommand = command;
                    });
                }
                ICommand previous = m_ListGotFocusCommand;
                if (previous != value)
                {
                    IDisposable disposable = previous as IDisposable;
                    m_ListGotFocusCommand = value;
                    RaisePropertyChanged("ListGotFocusCommand");
                    disposable?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ListLostFocus")]
        public ICommand ListLostFocusCommand
        {
            get
            {
                return m_ListLostFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand command)
                    {
                        ListLostFocusCommand = command;
                    });
                }
                ICommand previous = m_ListLostFocusCommand;
                if (previous != value)
                {
                    IDisposable disposable = previous as IDisposable;
                    m_ListLostFocusCommand = value;
                    RaisePropertyChanged("ListLostFocusCommand");
                    disposable?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Executes NativeModel.OnResultListGotFocusCommand.
        /// </summary>
        [DisplayName("ResultListGotFocus")]
        public ICommand ResultListGotFocusCommand
        {
            get
            {
                return m_ResultListGotFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand command)
                    {
                        ResultListGotFocusCommand = command;
                    });
                }
                ICommand previous = m_ResultListGotFocusCommand;
                if (previous != value)
                {
                    IDisposable disposable = previous as IDisposable;
                    m_ResultListGotFocusCommand = value;
                    RaisePropertyChanged("ResultListGotFocusCommand");
                    disposable?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This is the last command property. Its setter raises "ResultListLostFocusCommand", the
        /// property's own name, which bindings on this property depend on.
        /// </summary>
        [DisplayName("ResultListLostFocus")]
        public ICommand ResultListLostFocusCommand
        {
            get
            {
                return m_ResultListLostFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(delegate (ICommand command)
                    {
                        ResultListLostFocusCommand = command;
                    });
                }
                ICommand previous = m_ResultListLostFocusCommand;
                if (previous != value)
                {
                    IDisposable disposable = previous as IDisposable;
                    m_ResultListLostFocusCommand = value;
                    RaisePropertyChanged("ResultListLostFocusCommand");
                    disposable?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Editable values follow the same register, swap, notify and dispose order as the
        /// commands. Each uses a type-specific registration method; for bool wrappers such as this
        /// one, that is RegisterBoolPropertyDestroyer.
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
                    RegisterBoolPropertyDestroyer(delegate (EditableBoolViewModel property)
                    {
                        Preview = property;
                    });
                }
                EditableBoolViewModel previous = m_Preview;
                if (previous != value)
                {
                    m_Preview = value;
                    RaisePropertyChanged("Preview");
                    // Unlike the command setters, the old wrapper is cast directly to IDisposable.
                    // The Editable* types must implement it, or the cast throws
                    // InvalidCastException after the new value has already been stored and
                    // announced.
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// String wrappers register through RegisterStringPropertyDestroyer. Invoking the callback
        /// has the same effect as assigning Name inside this class.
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
                    RegisterStringPropertyDestroyer(delegate (EditableStringViewModel property)
                    {
                        Name = property;
                    });
                }
                EditableStringViewModel previous = m_Name;
                if (previous != value)
                {
                    m_Name = value;
                    RaisePropertyChanged("Name");
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A bool wrapper like Preview. Its destroyer callback reassigns DoNotCreateModelHistory,
        /// not Preview, so each registration is tied to its own property.
        /// </summary>
        public EditableBoolViewModel DoNotCreateModelHistory
        {
            get
            {
                return m_DoNotCreateModelHistory;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(delegate (EditableBoolViewModel property)
                    {
                        DoNotCreateModelHistory = property;
                    });
                }
                EditableBoolViewModel previous = m_DoNotCreateModelHistory;
                if (previous != value)
                {
                    m_DoNotCreateModelHistory = value;
                    RaisePropertyChanged("DoNotCreateModelHistory");
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A string wrapper registered through RegisterStringPropertyDestroyer, the same way as
        /// Name.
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
                    RegisterStringPropertyDestroyer(delegate (EditableStringViewModel property)
                    {
                        TargetBodyName = property;
                    });
                }
                EditableStringViewModel previous = m_TargetBodyName;
                if (previous != value)
                {
                    m_TargetBodyName = value;
                    RaisePropertyChanged("TargetBodyName");
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// An int wrapper registered through RegisterIntPropertyDestroyer. Each registration
        /// delegate is typed, so the compiler rejects pairing a wrapper with the wrong registration
        /// method.
        /// </summary>
        public EditableIntViewModel DirectionOneInstances
        {
            get
            {
                return m_DirectionOneInstances;
            }
            private set
            {
                if (value != null)
                {
                    RegisterIntPropertyDestroyer(delegate (EditableIntViewModel property)
                    {
                        DirectionOneInstances = property;
                    });
                }
                EditableIntViewModel previous = m_DirectionOneInstances;
                if (previous != value)
                {
                    m_DirectionOneInstances = value;
                    RaisePropertyChanged("DirectionOneInstances");
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A double wrapper registered through RegisterDoublePropertyDestroyer. DirectionOneAngle
        /// and both double values of direction two use the same method.
        /// </summary>
        public EditableDoubleViewModel DirectionOneDistance
        {
            get
            {
                return m_DirectionOneDistance;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(delegate (EditableDoubleViewModel property)
                    {
                        DirectionOneDistance = property;
                    });
                }
                EditableDoubleViewModel previous = m_DirectionOneDistance;
                if (previous != value)
                {
                    m_DirectionOneDistance = value;
                    RaisePropertyChanged("DirectionOneDistance");
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel DirectionOneAngle
        {
            get
            {
                return m_DirectionOneAngle;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(delegate (EditableDoubleViewModel property)
                    {
                        DirectionOneAngle = property;
                    });
                }
                EditableDoubleViewModel previous = m_DirectionOneAngle;
                if (previous != value)
                {
                    m_DirectionOneAngle = value;
                    RaisePropertyChanged("DirectionOneAngle");
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// DirectionOneReverse and DirectionOneReverseBoth are separate bool wrappers. This class
        /// enforces no rule between them, so any combination can be held.
        /// </summary>
        public EditableBoolViewModel DirectionOneReverse
        {
            get
            {
                return m_DirectionOneReverse;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(delegate (EditableBoolViewModel property)
                    {
                        DirectionOneReverse = property;
                    });
                }
                EditableBoolViewModel previous = m_DirectionOneReverse;
                if (previous != value)
                {
                    m_DirectionOneReverse = value;
                    RaisePropertyChanged("DirectionOneReverse");
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel DirectionOneReverseBoth
        {
            get
            {
                return m_DirectionOneReverseBoth;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(delegate (EditableBoolViewModel property)
                    {
                        DirectionOneReverseBoth = property;
                    });
                }
                EditableBoolViewModel previous = m_DirectionOneReverseBoth;
                if (previous != value)
                {
                    m_DirectionOneReverseBoth = value;
                    RaisePropertyChanged("DirectionOneReverseBoth");
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Direction two mirrors direction one value for value, each with its own wrapper, so
        /// replacing a direction-two value never disposes its direction-one counterpart.
        /// </summary>
        public EditableIntViewModel DirectionTwoInstances
        {
            get
            {
                return m_DirectionTwoInstances;
            }
            private set
            {
                if (value != null)
                {
                    RegisterIntPropertyDestroyer(delegate (EditableIntViewModel property)
                    {
                        DirectionTwoInstances = property;
                    });
                }
                EditableIntViewModel previous = m_DirectionTwoInstances;
                if (previous != value)
                {
                    m_DirectionTwoInstances = value;
                    RaisePropertyChanged("DirectionTwoInstances");
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel DirectionTwoDistance
        {
            get
            {
                return m_DirectionTwoDistance;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(delegate (EditableDoubleViewModel property)
                    {
                        DirectionTwoDistance = property;
                    });
                }
                EditableDoubleViewModel previous = m_DirectionTwoDistance;
                if (previous != value)
                {
                    m_DirectionTwoDistance = value;
                    RaisePropertyChanged("DirectionTwoDistance");
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel DirectionTwoAngle
        {
            get
            {
                return m_DirectionTwoAngle;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(delegate (EditableDoubleViewModel property)
                    {
                        DirectionTwoAngle = property;
                    });
                }
                EditableDoubleViewModel previous = m_DirectionTwoAngle;
                if (previous != value)
                {
                    m_DirectionTwoAngle = value;
                    RaisePropertyChanged("DirectionTwoAngle");
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// RelativeToDirOne has no direction-one counterpart. It is a bool wrapper with the same
        /// setter steps as the rest.
        /// </summary>
        public EditableBoolViewModel RelativeToDirOne
        {
            get
            {
                return m_RelativeToDirOne;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(delegate (EditableBoolViewModel property)
                    {
                        RelativeToDirOne = property;
                    });
                }
                EditableBoolViewModel previous = m_RelativeToDirOne;
                if (previous != value)
                {
                    m_RelativeToDirOne = value;
                    RaisePropertyChanged("RelativeToDirOne");
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel DirectionTwoReverse
        {
            get
            {
                return m_DirectionTwoReverse;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(delegate (EditableBoolViewModel property)
                    {
                        DirectionTwoReverse = property;
                    });
                }
                EditableBoolViewModel previous = m_DirectionTwoReverse;
                if (previous != value)
                {
                    m_DirectionTwoReverse = value;
                    RaisePropertyChanged("DirectionTwoReverse");
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This is the last editable value. After construction all fifteen wrappers are non-null,
        /// and they can change only when a destroyer callback assigns something else.
        /// </summary>
        public EditableBoolViewModel DirectionTwoReverseBoth
        {
            get
            {
                return m_DirectionTwoReverseBoth;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(delegate (EditableBoolViewModel property)
                    {
                        DirectionTwoReverseBoth = property;
                    });
                }
                EditableBoolViewModel previous = m_DirectionTwoReverseBoth;
                if (previous != value)
                {
                    m_DirectionTwoReverseBoth = value;
                    RaisePropertyChanged("DirectionTwoReverseBoth");
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Registers through RegisterInstanceCollectionDestroyer. It stays null until the callback
        /// passed to CreateInstanceCollection in the constructor assigns it.
        /// </summary>
        public SolidInstanceReferenceViewModelCollection SolidInstanceReferences
        {
            get
            {
                return m_SolidInstanceReferences;
            }
            private set
            {
                if (value != null)
                {
                    RegisterInstanceCollectionDestroyer(delegate (SolidInstanceReferenceViewModelCollection collection)
                    {
                        SolidInstanceReferences = collection;
                    });
                }
                SolidInstanceReferenceViewModelCollection previous = m_SolidInstanceReferences;
                if (previous != value)
                {
                    m_SolidInstanceReferences = value;
                    RaisePropertyChanged("SolidInstanceReferences");
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Registers through RegisterEntityCollectionDestroyer. It stays null until the
        /// CreateEntityCollection callback assigns it, and a later hand-over disposes the previous
        /// collection after notifying listeners.
        /// </summary>
        public SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get
            {
                return m_SolidEntityReferences;
            }
            private set
            {
                if (value != null)
                {
                    RegisterEntityCollectionDestroyer(delegate (SolidEntityReferenceViewModelCollection collection)
                    {
                        SolidEntityReferences = collection;
                    });
                }
                SolidEntityReferenceViewModelCollection previous = m_SolidEntityReferences;
                if (previous != value)
                {
                    m_SolidEntityReferences = value;
                    RaisePropertyChanged("SolidEntityReferences");
                    if (previous != null)
                    {
                        ((IDisposable)previous).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Backs SetPatternTypeCommand. It only stores the value; this method itself never calls
        /// the native model.
        /// </summary>
        private void OnSetPatternTypeCommand(int value)
        {
            OperationType = value;
        }

        /// <summary>
        /// Set by Dispose(true) on its first call and never reset.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Backing fields for the sixteen commands. Each is written only by its property setter,
        /// which is also the path the registered destroyer callbacks take.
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

        private ICommand m_RemoveInstanceCommand;

        private ICommand m_ResetInstanceCommand;

        private ICommand m_ListGotFocusCommand;

        private ICommand m_ListLostFocusCommand;

        private ICommand m_ResultListGotFocusCommand;

        private ICommand m_ResultListLostFocusCommand;

        /// <summary>
        /// Backing fields for the fifteen editable values. Each is written only by its setter,
        /// which disposes the value it replaces.
        /// </summary>
        private EditableBoolViewModel m_Preview;

        private EditableStringViewModel m_Name;

        private EditableBoolViewModel m_DoNotCreateModelHistory;

        private EditableStringViewModel m_TargetBodyName;

        private EditableIntViewModel m_DirectionOneInstances;

        private EditableDoubleViewModel m_DirectionOneDistance;

        private EditableDoubleViewModel m_DirectionOneAngle;

        private EditableBoolViewModel m_DirectionOneReverse;

        private EditableBoolViewModel m_DirectionOneReverseBoth;

        private EditableIntViewModel m_DirectionTwoInstances;

        private EditableDoubleViewModel m_DirectionTwoDistance;

        private EditableDoubleViewModel m_DirectionTwoAngle;

        private EditableBoolViewModel m_RelativeToDirOne;

        private EditableBoolViewModel m_DirectionTwoReverse;

        private EditableBoolViewModel m_DirectionTwoReverseBoth;

        /// <summary>
        /// Collection fields, null until the Create*Collection callbacks assign them.
        /// </summary>
        private SolidInstanceReferenceViewModelCollection m_SolidInstanceReferences;

        private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;

        /// <summary>
        /// Zero until SetPatternTypeCommand first runs or OperationType is set directly.
        /// </summary>
        private int m_OperationType;

        /// <summary>
        /// Unlike the other properties, this one has a public setter and no equality check. Setting
        /// 2 when the value is already 2 still raises PropertyChanged("OperationType").
        /// </summary>
        public int OperationType
        {
            get { return m_OperationType; }
            set { m_OperationType = value; RaisePropertyChanged("OperationType"); }
        }
    }
}
