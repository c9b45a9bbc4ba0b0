/*
 * Exposes a native solids-thicken manager to WPF-style data binding as view models with commands
 * and editable value fields. NativeViewModelBase7 holds the native pointer wrapper, the
 * PropertyChanged and ErrorsChanged subscribers, and the teardown delegates. Every property setter
 * in the derived classes registers one of these delegates, which later assigns null back to that
 * same property. DialogViewModelBase7 adds OK, Cancel and Help commands, and
 * SolidsThickenManagerViewModel adds eight more commands and seven editable value models.
 * Dispose(true) replays the teardown delegates, so each command and value model is set to null,
 * announced and disposed, before the observer and native wrapper are disposed.
 */
using ManagedUI.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase7 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Combined PropertyChanged subscribers; the add and remove accessors rebuild it with
        /// Delegate.Combine and Delegate.Remove while holding the instance lock.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandler;

        /// <summary>
        /// Combined ErrorsChanged subscribers, kept the same way as the PropertyChanged field and
        /// raised only through RaiseErrorsChanged.
        /// </summary>
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        /// <summary>
        /// Wraps the manager pointer given to the constructor; RawNativeModel reads through it on
        /// every access, DestroyNativeState resets it, and Dispose(true) disposes it last.
        /// </summary>
        protected readonly NativeModelPointer3 m_spNativeModel;

        /// <summary>
        /// Created with a null argument; the only later use is Dispose(true), which disposes it
        /// after the teardown delegates have run and before the native wrapper.
        /// </summary>
        private readonly ModelObserverHandle13 m_spModelObserverImpl;

        private bool m_IsDisposed;

        /// <summary>
        /// One multicast delegate that gathers every command setter passed to
        /// RegisterCommandDestroyer. It is invoked once with null at teardown, in registration
        /// order, so OK, Cancel and Help are cleared first because the base constructor assigns
        /// them before any derived command.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;

        /// <summary>
        /// Teardown delegates for the editable value models, kept in registration order; they are
        /// Action&lt;T&gt; for several different T, which is why the list is typed as Delegate and
        /// replayed with DynamicInvoke.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        /// <summary>For the face-thicken view model, which derives from this.</summary>
        protected unsafe NativeViewModelBase7() : this(null) { }

        /// <summary>
        /// Stores the raw pointer in the wrapper without checking it; the protected parameterless
        /// constructor reaches here with null.
        /// </summary>
        public unsafe NativeViewModelBase7(ISolidsThickenManager* pNativeModel)
        {
            m_spNativeModel = new NativeModelPointer3(pNativeModel);
            m_spModelObserverImpl = new ModelObserverHandle13(null);
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref ISolidsThickenManager NativeModel => ref *RawNativeModel;

        /// <summary>
        /// Teardown run by Dispose(true): commands first, then value models, then the native
        /// pointer is reset. Each destroyer calls a property setter with null, so that setter
        /// raises PropertyChanged and disposes the old object. A null value registers no new
        /// destroyer, so the replay never adds to the list the foreach is walking.
        /// </summary>
        private void DestroyNativeState()
        {
            // Reads the field once so the null check and the call use the same delegate.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // Runs each registered lambda with null. In SolidsThickenManagerViewModel this is
                // eleven assignments: OKCommand, CancelCommand and HelpCommand, then
                // PreviewCommand through TargetNameLostFocusCommand in constructor order.
                commandDestroyer(null);
                // Cleared so a second call skips the command step.
                m_CommandDestroyer = null;
            }
            // This list is not cleared; replaying it again finds every field already null, so each
            // setter returns without raising or disposing.
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                object obj = null;
                // DynamicInvoke takes an argument array; the single null element binds to the one
                // parameter of each registered Action, and the value-model setters accept null.
                object[] parameters = new object[1] { obj };
                propertyDestroyer.DynamicInvoke(parameters);
            }
            // Reset only after the managed commands and models that forward to the manager have
            // been cleared.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Both accessors are Synchronized, so add and remove calls on one instance lock on that
        /// instance and cannot overwrite each other while the delegate is rebuilt.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
                // Keeps this instance reachable until the accessor has finished; most methods in
                // this document end with the same call.
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Overridable, so a derived class can intercept every notification; the null-conditional
        /// reads the field once, and with no subscribers nothing happens.
        /// </summary>
        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            m_PropertyChangedHandler?.Invoke(value0, value1);
        }

        /// <summary>
        /// Sends this as the sender; every property setter in the derived classes reports changes
        /// through here.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Uses the same locking and combining scheme as PropertyChanged.
        /// </summary>
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            m_ErrorsChangedHandler?.Invoke(value0, value1);
        }

        /// <summary>
        /// Raises ErrorsChanged for the given name, although HasErrors and GetErrors here report no
        /// errors unless a derived class overrides them.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Asks the wrapper on every read instead of caching, so after DestroyNativeState resets
        /// the wrapper, callers get whatever GetManager then returns. NativeModel dereferences
        /// this, so the command lambdas read the pointer when they execute, not when they are
        /// built.
        /// </summary>
        public unsafe ISolidsThickenManager* RawNativeModel
        {
            get
            {
                ISolidsThickenManager* result = m_spNativeModel.GetManager();
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// All typed register methods append to the same list; the parameter type only limits which
        /// setters each accepts, and the order of calls fixes the replay order.
        /// </summary>
        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Generic variant that feeds the same list as the four typed ones.
        /// </summary>
        protected void RegisterPropertyDestroyer<T>(Action<T> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }


        protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Commands share one multicast delegate instead of the list because every command setter
        /// has the same Action&lt;ICommand&gt; signature; Combine appends, so invocation follows
        /// registration order.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Only the disposing path does any work; Dispose(false) returns without touching native
        /// state.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The nested finally blocks make sure the observer, and then the native wrapper,
                // are disposed even if a destroyer, a PropertyChanged handler or an old object's
                // Dispose throws inside DestroyNativeState.
                try
                {
                    DestroyNativeState();
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Calls the virtual Dispose(true), so the most derived override runs first and chains
        /// down, then stops finalization for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The base never reports validation errors; GetErrors returns an empty sequence for any
        /// name, including null or empty.
        /// </summary>
        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}

namespace JalnoNor.Interop
{
    /// <summary>
    /// Adds OK, Cancel and Help commands, each forwarding to the matching native manager method.
    /// </summary>
    public class DialogViewModelBase7 : NativeViewModelBase7, IDisposable
    {
        private ICommand m_OKCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        /// <summary>
        /// The base constructor has already wrapped the pointer; each assignment goes through a
        /// private setter, which registers a command destroyer and raises PropertyChanged.
        /// </summary>
        public unsafe DialogViewModelBase7(ISolidsThickenManager* pNativeModel)
            : base(pNativeModel)
        {
            // The lambda goes through NativeModel only when the command executes.
            OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
            HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
        }

        [DisplayName("OK")]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
            // Setter pattern shared by every command and value-model property below. A non-null
            // value registers a destroyer that assigns null; the field is swapped only on a real
            // change, the change is announced, and the old object is disposed last so listeners
            // hear of it first. Assigning the same non-null instance twice registers two
            // destroyers; at teardown the second finds the field already null and does nothing.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => OKCommand = command);
                }
                ICommand okCommand = m_OKCommand;
                if (okCommand != value)
                {
                    ICommand obj = okCommand;
                    m_OKCommand = value;
                    RaisePropertyChanged("OKCommand");
                    // The old command is disposed only if it implements IDisposable, which
                    // ICommand does not require.
                    if (obj is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Cancel")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => CancelCommand = command);
                }
                ICommand cancelCommand = m_CancelCommand;
                if (cancelCommand != value)
                {
                    ICommand obj = cancelCommand;
                    m_CancelCommand = value;
                    RaisePropertyChanged("CancelCommand");
                    if (obj is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Help")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => HelpCommand = command);
                }
                ICommand helpCommand = m_HelpCommand;
                if (helpCommand != value)
                {
                    ICommand obj = helpCommand;
                    m_HelpCommand = value;
                    RaisePropertyChanged("HelpCommand");
                    if (obj is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Passes the flag straight through; its commands are cleared by the base's command
        /// destroyer, so there is nothing extra to release here.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// Full thicken-dialog model: eight more commands, seven editable values, and IsDirection1,
    /// which Reverse toggles.
    /// </summary>
    public class SolidsThickenManagerViewModel : DialogViewModelBase7
    {
        /// <summary>
        /// Set in Dispose(true) before the base teardown runs.
        /// </summary>
        private bool m_IsDisposed;

        private ICommand m_PreviewCommand;

        private ICommand m_OKNewCommand;

        private ICommand m_OKRegenCommand;

        private ICommand m_SetDirectionCommand;

        private ICommand m_SelectTargetCommand;

        private ICommand m_ReverseCommand;

        private ICommand m_TargetNameGotFocusCommand;

        private ICommand m_TargetNameLostFocusCommand;

        private EditableBoolViewModel m_Preview;

        private EditableStringViewModel m_Name;

        private EditableIntViewModel m_Direction;

        private EditableDoubleViewModel m_Direction1Thickness;

        private EditableDoubleViewModel m_Direction2Thickness;

        private EditableStringViewModel m_TargetName;

        private EditableBoolViewModel m_DoNotCreateModelHistory;

        /// <summary>
        /// Plain flag with no destroyer; Reverse flips it, and its public setter lets outside code
        /// change it.
        /// </summary>
        private bool m_IsDirection1;

        /// <summary>
        /// Commands are assigned before the value models, so both teardown sequences follow this
        /// order. SetDirection and Reverse run managed code against m_Direction and the thickness
        /// fields, which are assigned a few lines below.
        /// </summary>
        public unsafe SolidsThickenManagerViewModel(ISolidsThickenManager* pNativeModel)
            : base(pNativeModel)
        {
            PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
            // Invokes the same native OnOKCommand as the inherited OKCommand.
            OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
            // Typed command whose int parameter becomes the new Direction value.
            SetDirectionCommand = new ManagedUI.DelegateCommand<int>(value => OnSetDirectionCommand(value));
            SelectTargetCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectTargetCommand());
            ReverseCommand = new ManagedUI.DelegateCommand(() => OnReverseCommand());
            TargetNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetNameGotFocusCommand());
            TargetNameLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnTargetNameLostFocusCommand());
            // Each assignment registers a value-model destroyer, giving the order Preview, Name,
            // Direction, Direction1Thickness, Direction2Thickness, TargetName,
            // DoNotCreateModelHistory.
            Preview = new EditableBoolViewModel();
            Name = new EditableStringViewModel();
            Direction = new EditableIntViewModel();
            Direction1Thickness = new EditableDoubleViewModel();
            Direction2Thickness = new EditableDoubleViewModel();
            TargetName = new EditableStringViewModel();
            DoNotCreateModelHistory = new EditableBoolViewModel();
        }

        [DisplayName("Preview")]
        public ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => PreviewCommand = command);
                }
                ICommand previewCommand = m_PreviewCommand;
                if (previewCommand != value)
                {
                    ICommand obj = previewCommand;
                    m_PreviewCommand = value;
                    RaisePropertyChanged("PreviewCommand");
                    if (obj is IDisposable disposable)
                    {
                        disposable.Dispose();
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
                return m_OKNewCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => OKNewCommand = command);
                }
                ICommand oKNewCommand = m_OKNewCommand;
                if (oKNewCommand != value)
                {
                    ICommand obj = oKNewCommand;
                    m_OKNewCommand = value;
                    RaisePropertyChanged("OKNewCommand");
                    if (obj is IDisposable disposable)
                    {
                        disposable.Dispose();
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
                return m_OKRegenCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => OKRegenCommand = command);
                }
                ICommand oKRegenCommand = m_OKRegenCommand;
                if (oKRegenCommand != value)
                {
                    ICommand obj = oKRegenCommand;
                    m_OKRegenCommand = value;
                    RaisePropertyChanged("OKRegenCommand");
                    if (obj is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SetDirection")]
        public ICommand SetDirectionCommand
        {
            get
            {
                return m_SetDirectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SetDirectionCommand = command);
                }
                ICommand setDirectionCommand = m_SetDirectionCommand;
                if (setDirectionCommand != value)
                {
                    ICommand obj = setDirectionCommand;
                    m_SetDirectionCommand = value;
                    RaisePropertyChanged("SetDirectionCommand");
                    if (obj is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SelectTarget")]
        public ICommand SelectTargetCommand
        {
            get
            {
                return m_SelectTargetCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SelectTargetCommand = command);
                }
                ICommand selectTargetCommand = m_SelectTargetCommand;
                if (selectTargetCommand != value)
                {
                    ICommand obj = selectTargetCommand;
                    m_SelectTargetCommand = value;
                    RaisePropertyChanged("SelectTargetCommand");
                    if (obj is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Reverse")]
        public ICommand ReverseCommand
        {
            get
            {
                return m_ReverseCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ReverseCommand = command);
                }
                ICommand reverseCommand = m_ReverseCommand;
                if (reverseCommand != value)
                {
                    ICommand obj = reverseCommand;
                    m_ReverseCommand = value;
                    RaisePropertyChanged("ReverseCommand");
                    if (obj is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("TargetNameGotFocus")]
        public ICommand TargetNameGotFocusCommand
        {
            get
            {
                return m_TargetNameGotFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => TargetNameGotFocusCommand = command);
                }
                ICommand targetNameGotFocusCommand = m_TargetNameGotFocusCommand;
                if (targetNameGotFocusCommand != value)
                {
                    ICommand obj = targetNameGotFocusCommand;
                    m_TargetNameGotFocusCommand = value;
                    RaisePropertyChanged("TargetNameGotFocusCommand");
                    if (obj is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("TargetNameLostFocus")]
        public ICommand TargetNameLostFocusCommand
        {
            get
            {
                return m_TargetNameLostFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => TargetNameLostFocusCommand = command);
                }
                ICommand targetNameLostFocusCommand = m_TargetNameLostFocusCommand;
                if (targetNameLostFocusCommand != value)
                {
                    ICommand obj = targetNameLostFocusCommand;
                    m_TargetNameLostFocusCommand = value;
                    RaisePropertyChanged("TargetNameLostFocusCommand");
                    if (obj is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public EditableBoolViewModel Preview
        {
            get
            {
                return m_Preview;
            }
            // Value-model setters always dispose the old model through the null-conditional; the
            // first assignment from the constructor replaces null, so nothing is disposed then.
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(model => Preview = model);
                }
                EditableBoolViewModel preview = m_Preview;
                if (preview != value)
                {
                    EditableBoolViewModel obj = preview;
                    m_Preview = value;
                    RaisePropertyChanged("Preview");
                    obj?.Dispose();
                }
                GC.KeepAlive(this);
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
                if (value != null)
                {
                    RegisterStringPropertyDestroyer(model => Name = model);
                }
                EditableStringViewModel name = m_Name;
                if (name != value)
                {
                    EditableStringViewModel obj = name;
                    m_Name = value;
                    RaisePropertyChanged("Name");
                    obj?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public EditableIntViewModel Direction
        {
            get
            {
                return m_Direction;
            }
            private set
            {
                if (value != null)
                {
                    RegisterIntPropertyDestroyer(model => Direction = model);
                }
                EditableIntViewModel direction = m_Direction;
                if (direction != value)
                {
                    EditableIntViewModel obj = direction;
                    m_Direction = value;
                    RaisePropertyChanged("Direction");
                    obj?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel Direction1Thickness
        {
            get
            {
                return m_Direction1Thickness;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(model => Direction1Thickness = model);
                }
                EditableDoubleViewModel direction1Thickness = m_Direction1Thickness;
                if (direction1Thickness != value)
                {
                    EditableDoubleViewModel obj = direction1Thickness;
                    m_Direction1Thickness = value;
                    RaisePropertyChanged("Direction1Thickness");
                    obj?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public EditableDoubleViewModel Direction2Thickness
        {
            get
            {
                return m_Direction2Thickness;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDoublePropertyDestroyer(model => Direction2Thickness = model);
                }
                EditableDoubleViewModel direction2Thickness = m_Direction2Thickness;
                if (direction2Thickness != value)
                {
                    EditableDoubleViewModel obj = direction2Thickness;
                    m_Direction2Thickness = value;
                    RaisePropertyChanged("Direction2Thickness");
                    obj?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public EditableStringViewModel TargetName
        {
            get
            {
                return m_TargetName;
            }
            private set
            {
                if (value != null)
                {
                    RegisterStringPropertyDestroyer(model => TargetName = model);
                }
                EditableStringViewModel targetName = m_TargetName;
                if (targetName != value)
                {
                    EditableStringViewModel obj = targetName;
                    m_TargetName = value;
                    RaisePropertyChanged("TargetName");
                    obj?.Dispose();
                }
                GC.KeepAlive(this);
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
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(model => DoNotCreateModelHistory = model);
                }
                EditableBoolViewModel doNotCreateModelHistory = m_DoNotCreateModelHistory;
                if (doNotCreateModelHistory != value)
                {
                    EditableBoolViewModel obj = doNotCreateModelHistory;
                    m_DoNotCreateModelHistory = value;
                    RaisePropertyChanged("DoNotCreateModelHistory");
                    obj?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unlike the model properties, it has a public setter, registers no destroyer and disposes
        /// nothing; PropertyChanged fires only when the value actually changes.
        /// </summary>
        public bool IsDirection1
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_IsDirection1;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_IsDirection1 != value)
                {
                    m_IsDirection1 = value;
                    RaisePropertyChanged("IsDirection1");
                }
            }
        }

        /// <summary>
        /// Writes the command parameter straight into the Direction model with no range check here.
        /// For example, a parameter of 2 makes Direction 2, which Reverse then leaves unchanged.
        /// </summary>
        private void OnSetDirectionCommand(int value)
        {
            m_Direction.Value = value;
            GC.KeepAlive(this);
        }

        private void OnReverseCommand()
        {
            // Direction 2 is kept; any other value becomes (value + 1) % 2, so 0 turns into 1 and
            // 1 turns into 0.
            if (m_Direction.Value != 2)
            {
                EditableIntViewModel direction = m_Direction;
                direction.Value = (direction.Value + 1) % 2;
            }
            // Swaps the two thicknesses through a temporary: with Direction1Thickness 5 and
            // Direction2Thickness 3, Direction2Thickness becomes 5 and Direction1Thickness 3.
            double value = m_Direction2Thickness.Value;
            EditableDoubleViewModel direction2Thickness = m_Direction2Thickness;
            double direction1Thickness = m_Direction1Thickness.Value;
            direction2Thickness.Value = direction1Thickness;
            m_Direction1Thickness.Value = value;
            // Flips on every reverse, even when Direction is 2, and raises PropertyChanged.
            IsDirection1 = !m_IsDirection1;
        }

        /// <summary>
        /// Marks itself disposed, then calls the base teardown in a finally block so it runs even
        /// if the marking step throws; the false path goes straight through.
        /// </summary>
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
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
