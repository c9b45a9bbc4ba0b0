/*
 * Exposes a native manager object to a data-binding UI as a view model of commands, editable
 * values and three entity-reference collections, built on FaceFaceFilletViewModelBase. The
 * constructor passes the native pointer to the base and then assigns every public property once
 * through its private setter. Each setter hands the base a callback that can assign the property
 * again, swaps the backing field, raises PropertyChanged under the property's name and only then
 * disposes the instance it replaced. Executing a command reaches either a same-named native method
 * on the base's NativeModel or one of two handlers that write OperationType or HoldLineType on the
 * base. Dispose(true) marks the object disposed and ends in the base's Dispose(true) on every
 * call.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.Interop
{
    public partial class SolidsFaceFaceFilletManagerViewModel : FaceFaceFilletViewModelBase
    {
        /// <summary>
        /// Set to true the first time Dispose runs with disposing true; a repeat call finds it
        /// already true and leaves it that way.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Backing stores for the 21 command properties. Each is written by its property's private
        /// setter, so each change comes with a destroyer registration, a PropertyChanged
        /// notification and disposal of the command it replaces.
        /// </summary>
        private global::System.Windows.Input.ICommand PreviewCommand_BackingStore;
        private global::System.Windows.Input.ICommand OKNewCommand_BackingStore;
        private global::System.Windows.Input.ICommand OKRegenCommand_BackingStore;
        private global::System.Windows.Input.ICommand SetOperationTypeCommand_BackingStore;
        private global::System.Windows.Input.ICommand RemoveSelection1Command_BackingStore;
        private global::System.Windows.Input.ICommand AddSelection1Command_BackingStore;
        private global::System.Windows.Input.ICommand ReselectAllSelection1Command_BackingStore;
        private global::System.Windows.Input.ICommand Selection1ListGotFocusCommand_BackingStore;
        private global::System.Windows.Input.ICommand Selection1ListLostFocusCommand_BackingStore;
        private global::System.Windows.Input.ICommand RemoveSelection2Command_BackingStore;
        private global::System.Windows.Input.ICommand AddSelection2Command_BackingStore;
        private global::System.Windows.Input.ICommand ReselectAllSelection2Command_BackingStore;
        private global::System.Windows.Input.ICommand Selection2ListGotFocusCommand_BackingStore;
        private global::System.Windows.Input.ICommand Selection2ListLostFocusCommand_BackingStore;
        private global::System.Windows.Input.ICommand RemoveEdgesCommand_BackingStore;
        private global::System.Windows.Input.ICommand AddEdgesCommand_BackingStore;
        private global::System.Windows.Input.ICommand ReselectAllEdgesCommand_BackingStore;
        private global::System.Windows.Input.ICommand EdgesListGotFocusCommand_BackingStore;
        private global::System.Windows.Input.ICommand EdgesListLostFocusCommand_BackingStore;
        private global::System.Windows.Input.ICommand SetHoldLineTypeCommand_BackingStore;
        private global::System.Windows.Input.ICommand HelpPointCommand_BackingStore;
        /// <summary>
        /// Backing stores for the eight editable values: four bool, one string and three double.
        /// They are null until the constructor assigns fresh instances.
        /// </summary>
        private global::ManagedUI.Interop.EditableBoolViewModel Preview_BackingStore;
        private global::ManagedUI.Interop.EditableStringViewModel Name_BackingStore;
        private global::ManagedUI.Interop.EditableDoubleViewModel Radius_BackingStore;
        private global::ManagedUI.Interop.EditableDoubleViewModel Width_BackingStore;
        private global::ManagedUI.Interop.EditableDoubleViewModel Ratio_BackingStore;
        private global::ManagedUI.Interop.EditableBoolViewModel PropagateAlongTangencies_BackingStore;
        private global::ManagedUI.Interop.EditableBoolViewModel ContinuousCurvature_BackingStore;
        private global::ManagedUI.Interop.EditableBoolViewModel DoNotCreateModelHistory_BackingStore;
        /// <summary>
        /// Backing stores for the three reference collections, each created in the constructor over
        /// a null native pointer.
        /// </summary>
        private global::JalnoNor.Interop.SolidEntityReferenceViewModelCollection Selection1References_BackingStore;
        private global::JalnoNor.Interop.SolidEntityReferenceViewModelCollection Selection2References_BackingStore;
        private global::JalnoNor.Interop.SolidEntityReferenceViewModelCollection EdgesReferences_BackingStore;

        /// <summary>
        /// The pointer goes to the base before any property is set. The command lambdas read
        /// NativeModel only when a command executes, not here. Every backing store is still null,
        /// so each assignment below registers a destroyer, raises PropertyChanged and finds no old
        /// value to dispose.
        /// </summary>
        public unsafe SolidsFaceFaceFilletManagerViewModel(ISolidsFaceFaceFilletManager* pNativeModel)
            : base(pNativeModel)
        {
            // Each parameterless command forwards straight to the native manager; the two with a
            // parameter go through this class's handlers.
            PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
            // OKNewCommand calls the native OnOKCommand. That native name lacks the New part that
            // both the property and its display name carry.
            OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            // Unlike OKNewCommand, this reaches the separate native OnOKRegenCommand.
            OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
            // DelegateCommand<int> hands the command parameter to OnSetOperationTypeCommand, which
            // stores it unchanged. A parameter of 2 leaves the base's OperationType at 2, and this
            // class applies no range check.
            SetOperationTypeCommand = new ManagedUI.DelegateCommand<int>(v => OnSetOperationTypeCommand(v));
            // Remove, Add, ReselectAll, GotFocus and LostFocus form a group of five commands,
            // repeated for Selection1, Selection2 and Edges. Each forwards to the native method
            // named On plus the property name.
            RemoveSelection1Command = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveSelection1Command());
            AddSelection1Command = new ManagedUI.DelegateCommand(() => NativeModel.OnAddSelection1Command());
            ReselectAllSelection1Command = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectAllSelection1Command());
            Selection1ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelection1ListGotFocusCommand());
            Selection1ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelection1ListLostFocusCommand());
            // The Selection2 group mirrors the Selection1 group, one native call per command.
            RemoveSelection2Command = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveSelection2Command());
            AddSelection2Command = new ManagedUI.DelegateCommand(() => NativeModel.OnAddSelection2Command());
            ReselectAllSelection2Command = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectAllSelection2Command());
            Selection2ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelection2ListGotFocusCommand());
            Selection2ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelection2ListLostFocusCommand());
            // The Edges group mirrors the two selection groups.
            RemoveEdgesCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveEdgesCommand());
            AddEdgesCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddEdgesCommand());
            ReselectAllEdgesCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectAllEdgesCommand());
            EdgesListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnEdgesListGotFocusCommand());
            EdgesListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnEdgesListLostFocusCommand());
            // This follows the same path as SetOperationTypeCommand, but the integer is stored in
            // the base's HoldLineType instead.
            SetHoldLineTypeCommand = new ManagedUI.DelegateCommand<int>(v => OnSetHoldLineTypeCommand(v));
            // HelpPoint is the last command assigned. Construction has now made 21
            // RegisterCommandDestroyer calls, one per command property.
            HelpPointCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpPointCommand());

            // Each editable value starts as a fresh parameterless instance, and nothing in this
            // class ties it to a native value. Each setter registers through the typed helper
            // matching its type.
            Preview = new EditableBoolViewModel();
            Name = new EditableStringViewModel();
            Radius = new EditableDoubleViewModel();
            Width = new EditableDoubleViewModel();
            Ratio = new EditableDoubleViewModel();
            PropagateAlongTangencies = new EditableBoolViewModel();
            ContinuousCurvature = new EditableBoolViewModel();
            // This completes the eight editable values: four bool, one string (Name) and three
            // double (Radius, Width, Ratio).
            DoNotCreateModelHistory = new EditableBoolViewModel();
            // The host would hand over its three selections; no member names them, so each starts
            // empty over a null native pointer.
            Selection1References = new SolidEntityReferenceViewModelCollection(null);
            Selection2References = new SolidEntityReferenceViewModelCollection(null);
            // After this line the constructor has made 32 property assignments. None of them is
            // null, so each made exactly one registration call.
            EdgesReferences = new SolidEntityReferenceViewModelCollection(null);
        }

        /// <summary>
        /// The display name drops the Command suffix. That makes it the same text as the name of
        /// the separate Preview bool property further down.
        /// </summary>
        [DisplayName("Preview")]
        public ICommand PreviewCommand
        {
            get
            {
                return PreviewCommand_BackingStore;
            }
            // The setter is private, so the command is read-only outside this class. Here it is
            // called by the constructor and by the lambda registered just below.
            private set
            {
                // Only a non-null value is registered. When the registered lambda is later invoked
                // with null, this setter runs again without adding another registration.
                if (value != null)
                {
                    // The lambda assigns through the property, not the field. Whatever value it
                    // receives therefore takes this same compare, notify and dispose path.
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => PreviewCommand = v));
                }
                ICommand handlePtr = PreviewCommand_BackingStore;
                // Casting both sides to object makes this a pure reference comparison. Assigning
                // the instance already held changes nothing below, though a non-null value has
                // already been registered above.
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    // The field is updated before PropertyChanged fires, so a listener that reads
                    // PreviewCommand in its handler gets the new command.
                    PreviewCommand_BackingStore = value;
                    RaisePropertyChanged("PreviewCommand");
                    // ICommand does not extend IDisposable, so the old command is disposed only if
                    // its concrete type implements it. On the first assignment the old value is
                    // null and the as-cast yields null.
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        // Disposal comes last, after listeners have moved on. Trace for a null
                        // assignment: old command X is replaced by null,
                        // PropertyChanged("PreviewCommand") fires, and then X is disposed.
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name OKNew. Executing the command runs the native OnOKCommand, as wired in the
        /// constructor.
        /// </summary>
        [DisplayName("OKNew")]
        public ICommand OKNewCommand
        {
            get
            {
                return OKNewCommand_BackingStore;
            }
            // This setter follows the same sequence as PreviewCommand: register if non-null,
            // compare by reference, store, notify, dispose the old command.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => OKNewCommand = v));
                }
                ICommand handlePtr = OKNewCommand_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    OKNewCommand_BackingStore = value;
                    // The notification uses a string literal, so renaming the property without
                    // changing this text would announce a name that no longer exists.
                    RaisePropertyChanged("OKNewCommand");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name OKRegen. Changes are announced under the full property name OKRegenCommand.
        /// </summary>
        [DisplayName("OKRegen")]
        public ICommand OKRegenCommand
        {
            get
            {
                return OKRegenCommand_BackingStore;
            }
            // This setter runs once in the constructor and again only when its registered lambda
            // is invoked.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => OKRegenCommand = v));
                }
                ICommand handlePtr = OKRegenCommand_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    OKRegenCommand_BackingStore = value;
                    RaisePropertyChanged("OKRegenCommand");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike most commands here, executing this one does not call the native model. It runs
        /// OnSetOperationTypeCommand on this class.
        /// </summary>
        [DisplayName("SetOperationType")]
        public ICommand SetOperationTypeCommand
        {
            get
            {
                return SetOperationTypeCommand_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    // Each registration captures one property through its own lambda, so this
                    // destroyer can only ever assign SetOperationTypeCommand.
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => SetOperationTypeCommand = v));
                }
                ICommand handlePtr = SetOperationTypeCommand_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    SetOperationTypeCommand_BackingStore = value;
                    // The literal matches the property name, not the display name
                    // SetOperationType.
                    RaisePropertyChanged("SetOperationTypeCommand");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name RemoveSelection1. Executing it runs the native OnRemoveSelection1Command.
        /// </summary>
        [DisplayName("RemoveSelection1")]
        public ICommand RemoveSelection1Command
        {
            get
            {
                return RemoveSelection1Command_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    // Registration comes before the reference check, so each non-null assignment
                    // adds one registration whether or not the value changes.
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => RemoveSelection1Command = v));
                }
                ICommand handlePtr = RemoveSelection1Command_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    RemoveSelection1Command_BackingStore = value;
                    RaisePropertyChanged("RemoveSelection1Command");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name AddSelection1. Executing it runs the native OnAddSelection1Command.
        /// </summary>
        [DisplayName("AddSelection1")]
        public ICommand AddSelection1Command
        {
            get
            {
                return AddSelection1Command_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => AddSelection1Command = v));
                }
                // The old command is read into a local before the field is overwritten, so it can
                // still be disposed after the swap.
                ICommand handlePtr = AddSelection1Command_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    AddSelection1Command_BackingStore = value;
                    RaisePropertyChanged("AddSelection1Command");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name ReselectAllSelection1. Executing it runs the native
        /// OnReselectAllSelection1Command.
        /// </summary>
        [DisplayName("ReselectAllSelection1")]
        public ICommand ReselectAllSelection1Command
        {
            get
            {
                return ReselectAllSelection1Command_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => ReselectAllSelection1Command = v));
                }
                ICommand handlePtr = ReselectAllSelection1Command_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    ReselectAllSelection1Command_BackingStore = value;
                    RaisePropertyChanged("ReselectAllSelection1Command");
                    // A disposable old command is disposed at this point. A command type without
                    // IDisposable is simply dropped.
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name Selection1ListGotFocus. It pairs with Selection1ListLostFocusCommand, and
        /// each forwards to its own native method.
        /// </summary>
        [DisplayName("Selection1ListGotFocus")]
        public ICommand Selection1ListGotFocusCommand
        {
            get
            {
                return Selection1ListGotFocusCommand_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => Selection1ListGotFocusCommand = v));
                }
                ICommand handlePtr = Selection1ListGotFocusCommand_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    Selection1ListGotFocusCommand_BackingStore = value;
                    // PropertyChanged is raised before the old command is disposed, so bound
                    // controls rebind before the old instance is torn down.
                    RaisePropertyChanged("Selection1ListGotFocusCommand");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name Selection1ListLostFocus. Executing it runs the native
        /// OnSelection1ListLostFocusCommand.
        /// </summary>
        [DisplayName("Selection1ListLostFocus")]
        public ICommand Selection1ListLostFocusCommand
        {
            get
            {
                return Selection1ListLostFocusCommand_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => Selection1ListLostFocusCommand = v));
                }
                ICommand handlePtr = Selection1ListLostFocusCommand_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    Selection1ListLostFocusCommand_BackingStore = value;
                    RaisePropertyChanged("Selection1ListLostFocusCommand");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name RemoveSelection2. This is the first of the Selection2 group, which repeats
        /// the Selection1 setter pattern exactly.
        /// </summary>
        [DisplayName("RemoveSelection2")]
        public ICommand RemoveSelection2Command
        {
            get
            {
                return RemoveSelection2Command_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => RemoveSelection2Command = v));
                }
                ICommand handlePtr = RemoveSelection2Command_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    RemoveSelection2Command_BackingStore = value;
                    RaisePropertyChanged("RemoveSelection2Command");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name AddSelection2. Executing it runs the native OnAddSelection2Command.
        /// </summary>
        [DisplayName("AddSelection2")]
        public ICommand AddSelection2Command
        {
            get
            {
                return AddSelection2Command_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => AddSelection2Command = v));
                }
                ICommand handlePtr = AddSelection2Command_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    AddSelection2Command_BackingStore = value;
                    RaisePropertyChanged("AddSelection2Command");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name ReselectAllSelection2. Executing it runs the native
        /// OnReselectAllSelection2Command.
        /// </summary>
        [DisplayName("ReselectAllSelection2")]
        public ICommand ReselectAllSelection2Command
        {
            get
            {
                return ReselectAllSelection2Command_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => ReselectAllSelection2Command = v));
                }
                ICommand handlePtr = ReselectAllSelection2Command_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    ReselectAllSelection2Command_BackingStore = value;
                    RaisePropertyChanged("ReselectAllSelection2Command");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name Selection2ListGotFocus. Executing it runs the native
        /// OnSelection2ListGotFocusCommand.
        /// </summary>
        [DisplayName("Selection2ListGotFocus")]
        public ICommand Selection2ListGotFocusCommand
        {
            get
            {
                return Selection2ListGotFocusCommand_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => Selection2ListGotFocusCommand = v));
                }
                ICommand handlePtr = Selection2ListGotFocusCommand_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    Selection2ListGotFocusCommand_BackingStore = value;
                    RaisePropertyChanged("Selection2ListGotFocusCommand");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name Selection2ListLostFocus. Executing it runs the native
        /// OnSelection2ListLostFocusCommand.
        /// </summary>
        [DisplayName("Selection2ListLostFocus")]
        public ICommand Selection2ListLostFocusCommand
        {
            get
            {
                return Selection2ListLostFocusCommand_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => Selection2ListLostFocusCommand = v));
                }
                ICommand handlePtr = Selection2ListLostFocusCommand_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    Selection2ListLostFocusCommand_BackingStore = value;
                    RaisePropertyChanged("Selection2ListLostFocusCommand");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name RemoveEdges. This is the first of the Edges group, which repeats the
        /// selection groups' setter pattern.
        /// </summary>
        [DisplayName("RemoveEdges")]
        public ICommand RemoveEdgesCommand
        {
            get
            {
                return RemoveEdgesCommand_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => RemoveEdgesCommand = v));
                }
                ICommand handlePtr = RemoveEdgesCommand_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    RemoveEdgesCommand_BackingStore = value;
                    RaisePropertyChanged("RemoveEdgesCommand");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name AddEdges. Executing it runs the native OnAddEdgesCommand.
        /// </summary>
        [DisplayName("AddEdges")]
        public ICommand AddEdgesCommand
        {
            get
            {
                return AddEdgesCommand_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => AddEdgesCommand = v));
                }
                ICommand handlePtr = AddEdgesCommand_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    AddEdgesCommand_BackingStore = value;
                    RaisePropertyChanged("AddEdgesCommand");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name ReselectAllEdges. Executing it runs the native OnReselectAllEdgesCommand.
        /// </summary>
        [DisplayName("ReselectAllEdges")]
        public ICommand ReselectAllEdgesCommand
        {
            get
            {
                return ReselectAllEdgesCommand_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => ReselectAllEdgesCommand = v));
                }
                ICommand handlePtr = ReselectAllEdgesCommand_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    ReselectAllEdgesCommand_BackingStore = value;
                    RaisePropertyChanged("ReselectAllEdgesCommand");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name EdgesListGotFocus. Executing it runs the native OnEdgesListGotFocusCommand.
        /// </summary>
        [DisplayName("EdgesListGotFocus")]
        public ICommand EdgesListGotFocusCommand
        {
            get
            {
                return EdgesListGotFocusCommand_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => EdgesListGotFocusCommand = v));
                }
                ICommand handlePtr = EdgesListGotFocusCommand_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    EdgesListGotFocusCommand_BackingStore = value;
                    RaisePropertyChanged("EdgesListGotFocusCommand");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name EdgesListLostFocus. Executing it runs the native
        /// OnEdgesListLostFocusCommand.
        /// </summary>
        [DisplayName("EdgesListLostFocus")]
        public ICommand EdgesListLostFocusCommand
        {
            get
            {
                return EdgesListLostFocusCommand_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => EdgesListLostFocusCommand = v));
                }
                ICommand handlePtr = EdgesListLostFocusCommand_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    EdgesListLostFocusCommand_BackingStore = value;
                    RaisePropertyChanged("EdgesListLostFocusCommand");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name SetHoldLineType. Like SetOperationTypeCommand, it runs a handler on this
        /// class rather than a native method.
        /// </summary>
        [DisplayName("SetHoldLineType")]
        public ICommand SetHoldLineTypeCommand
        {
            get
            {
                return SetHoldLineTypeCommand_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => SetHoldLineTypeCommand = v));
                }
                ICommand handlePtr = SetHoldLineTypeCommand_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    SetHoldLineTypeCommand_BackingStore = value;
                    RaisePropertyChanged("SetHoldLineTypeCommand");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Display name HelpPoint. This is the last command property, and executing it runs the
        /// native OnHelpPointCommand.
        /// </summary>
        [DisplayName("HelpPoint")]
        public ICommand HelpPointCommand
        {
            get
            {
                return HelpPointCommand_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new global::System.Action<global::System.Windows.Input.ICommand>(v => HelpPointCommand = v));
                }
                ICommand handlePtr = HelpPointCommand_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    ICommand value2 = handlePtr;
                    HelpPointCommand_BackingStore = value;
                    RaisePropertyChanged("HelpPointCommand");
                    IDisposable disposable = value2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the commands, this property has no DisplayName attribute. Its setter registers
        /// through RegisterBoolDestroyer instead of RegisterCommandDestroyer.
        /// </summary>
        public EditableBoolViewModel Preview
        {
            get
            {
                return Preview_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolDestroyer(new global::System.Action<global::ManagedUI.Interop.EditableBoolViewModel>(v => Preview = v));
                }
                global::ManagedUI.Interop.EditableBoolViewModel handlePtr = Preview_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    global::ManagedUI.Interop.EditableBoolViewModel value2 = handlePtr;
                    Preview_BackingStore = value;
                    RaisePropertyChanged("Preview");
                    // EditableBoolViewModel converts to IDisposable without a cast, so the type
                    // implements it. Only a null old value skips Dispose.
                    IDisposable disposable = value2;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// This is the only string value, and its setter registers through RegisterStringDestroyer.
        /// </summary>
        public EditableStringViewModel Name
        {
            get
            {
                return Name_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterStringDestroyer(new global::System.Action<global::ManagedUI.Interop.EditableStringViewModel>(v => Name = v));
                }
                global::ManagedUI.Interop.EditableStringViewModel handlePtr = Name_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    global::ManagedUI.Interop.EditableStringViewModel value2 = handlePtr;
                    Name_BackingStore = value;
                    RaisePropertyChanged("Name");
                    // The replaced EditableStringViewModel is disposed after
                    // PropertyChanged("Name") has fired.
                    IDisposable disposable = value2;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// This is the first of three double values, Radius, Width and Ratio, which all register
        /// through RegisterDoubleDestroyer.
        /// </summary>
        public EditableDoubleViewModel Radius
        {
            get
            {
                return Radius_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoubleDestroyer(new global::System.Action<global::ManagedUI.Interop.EditableDoubleViewModel>(v => Radius = v));
                }
                global::ManagedUI.Interop.EditableDoubleViewModel handlePtr = Radius_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    global::ManagedUI.Interop.EditableDoubleViewModel value2 = handlePtr;
                    Radius_BackingStore = value;
                    RaisePropertyChanged("Radius");
                    IDisposable disposable = value2;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Width uses the same setter shape as Radius, differing only in field, lambda and notified
        /// name.
        /// </summary>
        public EditableDoubleViewModel Width
        {
            get
            {
                return Width_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoubleDestroyer(new global::System.Action<global::ManagedUI.Interop.EditableDoubleViewModel>(v => Width = v));
                }
                global::ManagedUI.Interop.EditableDoubleViewModel handlePtr = Width_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    global::ManagedUI.Interop.EditableDoubleViewModel value2 = handlePtr;
                    Width_BackingStore = value;
                    RaisePropertyChanged("Width");
                    IDisposable disposable = value2;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Ratio is the last double value. Its old instance is disposed after the swap, like the
        /// others.
        /// </summary>
        public EditableDoubleViewModel Ratio
        {
            get
            {
                return Ratio_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoubleDestroyer(new global::System.Action<global::ManagedUI.Interop.EditableDoubleViewModel>(v => Ratio = v));
                }
                global::ManagedUI.Interop.EditableDoubleViewModel handlePtr = Ratio_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    global::ManagedUI.Interop.EditableDoubleViewModel value2 = handlePtr;
                    Ratio_BackingStore = value;
                    RaisePropertyChanged("Ratio");
                    IDisposable disposable = value2;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// This bool value registers through RegisterBoolDestroyer, the same helper as Preview.
        /// </summary>
        public EditableBoolViewModel PropagateAlongTangencies
        {
            get
            {
                return PropagateAlongTangencies_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolDestroyer(new global::System.Action<global::ManagedUI.Interop.EditableBoolViewModel>(v => PropagateAlongTangencies = v));
                }
                global::ManagedUI.Interop.EditableBoolViewModel handlePtr = PropagateAlongTangencies_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    global::ManagedUI.Interop.EditableBoolViewModel value2 = handlePtr;
                    PropagateAlongTangencies_BackingStore = value;
                    RaisePropertyChanged("PropagateAlongTangencies");
                    IDisposable disposable = value2;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// This bool value follows the same register, compare, notify and dispose order as the
        /// other editable values.
        /// </summary>
        public EditableBoolViewModel ContinuousCurvature
        {
            get
            {
                return ContinuousCurvature_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolDestroyer(new global::System.Action<global::ManagedUI.Interop.EditableBoolViewModel>(v => ContinuousCurvature = v));
                }
                global::ManagedUI.Interop.EditableBoolViewModel handlePtr = ContinuousCurvature_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    global::ManagedUI.Interop.EditableBoolViewModel value2 = handlePtr;
                    ContinuousCurvature_BackingStore = value;
                    RaisePropertyChanged("ContinuousCurvature");
                    IDisposable disposable = value2;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// This is the last of the four bool values.
        /// </summary>
        public EditableBoolViewModel DoNotCreateModelHistory
        {
            get
            {
                return DoNotCreateModelHistory_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolDestroyer(new global::System.Action<global::ManagedUI.Interop.EditableBoolViewModel>(v => DoNotCreateModelHistory = v));
                }
                global::ManagedUI.Interop.EditableBoolViewModel handlePtr = DoNotCreateModelHistory_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    global::ManagedUI.Interop.EditableBoolViewModel value2 = handlePtr;
                    DoNotCreateModelHistory_BackingStore = value;
                    RaisePropertyChanged("DoNotCreateModelHistory");
                    IDisposable disposable = value2;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// The setter registers through RegisterReferencesDestroyer. The collection it replaces is
        /// disposed after PropertyChanged, so a bound list sees the new collection before the old
        /// one is torn down.
        /// </summary>
        public SolidEntityReferenceViewModelCollection Selection1References
        {
            get
            {
                return Selection1References_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterReferencesDestroyer(new global::System.Action<global::JalnoNor.Interop.SolidEntityReferenceViewModelCollection>(v => Selection1References = v));
                }
                SolidEntityReferenceViewModelCollection handlePtr = Selection1References_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    SolidEntityReferenceViewModelCollection value2 = handlePtr;
                    Selection1References_BackingStore = value;
                    RaisePropertyChanged("Selection1References");
                    IDisposable disposable = value2;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as Selection1References, announced under the name Selection2References.
        /// </summary>
        public SolidEntityReferenceViewModelCollection Selection2References
        {
            get
            {
                return Selection2References_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterReferencesDestroyer(new global::System.Action<global::JalnoNor.Interop.SolidEntityReferenceViewModelCollection>(v => Selection2References = v));
                }
                SolidEntityReferenceViewModelCollection handlePtr = Selection2References_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    SolidEntityReferenceViewModelCollection value2 = handlePtr;
                    Selection2References_BackingStore = value;
                    RaisePropertyChanged("Selection2References");
                    IDisposable disposable = value2;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// This is the last property. Its setter follows the same pattern as the other two
        /// reference collections.
        /// </summary>
        public SolidEntityReferenceViewModelCollection EdgesReferences
        {
            get
            {
                return EdgesReferences_BackingStore;
            }
            private set
            {
                if (value != null)
                {
                    RegisterReferencesDestroyer(new global::System.Action<global::JalnoNor.Interop.SolidEntityReferenceViewModelCollection>(v => EdgesReferences = v));
                }
                SolidEntityReferenceViewModelCollection handlePtr = EdgesReferences_BackingStore;
                bool flag = (object)handlePtr != (object)value;
                if (flag)
                {
                    SolidEntityReferenceViewModelCollection value2 = handlePtr;
                    EdgesReferences_BackingStore = value;
                    RaisePropertyChanged("EdgesReferences");
                    IDisposable disposable = value2;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Runs when SetOperationTypeCommand executes and writes the parameter straight to
        /// base.OperationType. This class does no checking of its own, so a parameter of -1 arrives
        /// unchanged.
        /// </summary>
        private void OnSetOperationTypeCommand(int value)
        {
            base.OperationType = value;
        }

        /// <summary>
        /// Runs when SetHoldLineTypeCommand executes and writes the parameter straight to
        /// base.HoldLineType, with no check here.
        /// </summary>
        private void OnSetHoldLineTypeCommand(int value)
        {
            base.HoldLineType = value;
        }

        /// <summary>
        /// The method has no catch block, only a finally around the base call, so any exception
        /// passes out after base.Dispose(true) has run.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Under the dispose pattern this override follows, disposing is true for an explicit
            // Dispose and false otherwise. The two paths end in different base calls.
            if (disposing)
            {
                try
                {
                    // On a first call the flag flips to true. On a repeat call it is already true
                    // and stays so, yet base.Dispose(true) still runs below.
                    bool flag = m_IsDisposed;
                    if (!flag)
                    {
                        m_IsDisposed = true;
                    }
                    // This return does not skip the finally. base.Dispose(true) runs on every
                    // disposing call, and this branch never reaches base.Dispose(false).
                    return;
                }
                finally
                {
                    // Runs after the flag update, and also if anything in the try block throws.
                    base.Dispose(true);
                }
            }
            // Reached only when disposing is false. No field of this class is touched on this
            // path.
            base.Dispose(false);
        }

        // Each registers setting its property to null in the base's list of destroyers.
        private void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter) => RegisterPropertyDestroyer(setter);
        private void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter) => RegisterPropertyDestroyer(setter);
        private void RegisterStringDestroyer(Action<EditableStringViewModel> setter) => RegisterPropertyDestroyer(setter);
        /// <summary>
        /// RegisterReferencesDestroyer serves all three reference collections, just as each of the
        /// other helpers serves every property of its type.
        /// </summary>
        private void RegisterReferencesDestroyer(Action<SolidEntityReferenceViewModelCollection> setter) => RegisterPropertyDestroyer(setter);
    }
}
