/*
 * Wraps a native shell manager pointer in bindable view models that expose commands and editable
 * values, and adds two small handle classes that own native holders. The base class keeps the
 * native handle and a set of teardown callbacks: each property setter, when given a non-null
 * value, registers a lambda that later sets that same property back to null. Disposing runs those
 * callbacks, which raise PropertyChanged and dispose the old values, then resets and disposes the
 * native handles. Derived classes build their commands in the constructor as lambdas that call
 * into the native manager when executed, while the Reverse command changes direction and thickness
 * values in managed code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase5 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Multicast delegate combining every command setter registered through
        /// RegisterCommandDestroyer. It is null until the first command is assigned, and CloseModel
        /// sets it back to null after invoking it.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer = null;
        /// <summary>
        /// Teardown callbacks for the editable-value and collection properties. They are stored as
        /// plain Delegate because their parameter types differ, and CloseModel calls each one with
        /// a single null argument.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();
        ///<summary>
        /// Closes the model
        ///</summary>
        void CloseModel()
        {
            // Commands are cleared first. Invoking the combined delegate with null runs every
            // registered setter, so each command property becomes null, raises PropertyChanged and
            // disposes its old command if that command implements IDisposable.
            if (m_CommandDestroyer != null)
            {
                m_CommandDestroyer(null);
                m_CommandDestroyer = null;
            }

            // The null argument makes each setter skip registration, so nothing is added to
            // m_PropertyDestroyers while it is being enumerated; an add would make the foreach
            // throw InvalidOperationException. The list is not cleared, so a later run calls every
            // setter again, which changes nothing because each value is already null.
            foreach (var destroyer in m_PropertyDestroyers)
            {
                // DynamicInvoke is needed because the list holds Action<T> delegates of different
                // T. Each takes one reference-type argument, so a one-element array holding null
                // matches every signature.
                destroyer.DynamicInvoke(new object[] { null });
            }

            // The native manager is reset only after every managed property has been set to null
            // and its old value disposed.
            m_spNativeModel.reset();
            // Only ever moves from false to true; repeated calls leave it true.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        #region INotifyPropertyChanged interface
        /// <summary>
        /// Raised through raise_PropertyChanged with this instance as sender. The event is virtual,
        /// so derived classes may override its accessors.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Does nothing when there are no subscribers.
            if (PropertyChanged != null)
            {
                PropertyChanged(value0, value1);
            }
        }
        /// <summary>
        /// Each property setter calls this with its own property name, and only when the stored
        /// value actually changes.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion //INotifyPropertyChanged interface

        #region INotifyDataErrorInfo interface
        /// <summary>
        /// Raised only through RaiseErrorsChanged, even though this class itself reports no errors.
        /// </summary>
        public virtual event EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            if (ErrorsChanged != null)
            {
                ErrorsChanged(value0, value1);
            }
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            // Sends this instance as the sender together with the property name; a null name is
            // passed through unchanged.
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        #region Exposed Managed Handles
        /// <summary>
        /// Returns the raw native manager held by m_spNativeModel. It is read from the handle again
        /// on every access, so callers always get the pointer the handle holds at that moment.
        /// </summary>
        public unsafe ISolidsShellManager* RawNativeModel
        {
            get
            {
                var __output = m_spNativeModel.GetShellManager();
                // Keeps this instance reachable until the pointer has been read, so the garbage
                // collector cannot reclaim it while its handle is still in use.
                GC.KeepAlive(this);
                return __output;
            }
        }
        #endregion
        #endregion

        #region Methods
        /// <summary>
        /// All five Register...PropertyDestroyer methods do the same thing. The typed signatures
        /// only let each property setter pass its own lambda without a cast. Registration order is
        /// the order in which CloseModel later clears the properties.
        /// </summary>
        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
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
        protected void RegisterSolidEntityReferencesDestroyer(Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter)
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
        /// Unlike property destroyers, command setters are merged into one multicast delegate.
        /// Delegate.Combine with a null first argument returns setter itself, and invoking the
        /// result later runs the entries in the order they were registered.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Wraps a native reference collection in a new managed collection and hands it to the
        /// setter, which takes ownership. Because the new wrapper is never null, the setter
        /// registers the collection's destroyer even when collection is null.
        /// </summary>
        protected unsafe void SetSolidEntityReferences(Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter, ISolidEntityReferenceCollection* collection)
        {
            setter(new JalnoNor.Interop.SolidEntityReferenceViewModelCollection(collection));
            GC.KeepAlive(this);
        }
        #endregion //Methods
        #region Declared Instance Variables
        /// <summary>
        /// Handle around the native shell manager. RawNativeModel reads through it, CloseModel
        /// resets it, and Dispose releases it last.
        /// </summary>
        protected readonly SolidsShellHandle m_spNativeModel;
        /// <summary>
        /// Observer handle, created with no object in the constructor and disposed after
        /// CloseModel.
        /// </summary>
        private readonly ManagedObjectHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        #endregion

        /// <summary>
        /// Stores the native manager in a new handle and creates the observer handle empty. Derived
        /// constructors then build commands that call back into this manager through NativeModel.
        /// </summary>
        public unsafe NativeViewModelBase5(ISolidsShellManager* pNativeModel)
        {
            m_spNativeModel = new SolidsShellHandle(pNativeModel);
            m_spModelObserverImpl = new ManagedObjectHandle(null);
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref ISolidsShellManager NativeModel => ref *RawNativeModel;

        #region Dispose Methods
        /// <summary>
        /// With disposing false this does nothing. With true it runs CloseModel, then disposes the
        /// observer handle, then the native handle. The nested finally blocks make each later step
        /// run even if an earlier one throws. The order matters because CloseModel calls reset on
        /// m_spNativeModel, so that handle must still be undisposed when CloseModel runs.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    CloseModel();
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Standard dispose entry point. It cleans up through the virtual overload, so derived
        /// overrides run first and then chain to this class, and it then suppresses finalization
        /// for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion

        /// <summary>
        /// This base reports no validation errors: HasErrors is always false, and GetErrors returns
        /// an empty sequence for every name, including null.
        /// </summary>
        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }

}

namespace JalnoNor.Interop
{
    using ManagedUI.Interop;
    
    /// <summary>
    /// Dialog view model with OK, Cancel and Help commands, each forwarding to the matching method
    /// on the native manager. It adds no state of its own beyond the three command fields.
    /// </summary>
    public class CommandDialogViewModel : ManagedUI.Interop.NativeViewModelBase5, IDisposable
    {
        public unsafe CommandDialogViewModel(ISolidsShellManager* pNativeModel)
            : base(pNativeModel)
        {
            // The lambdas resolve NativeModel each time a command executes, not once here, so they
            // always use the pointer the handle holds at that time. Each assignment goes through a
            // private setter that registers a destroyer for CloseModel.
            OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
            HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
        }

        #region Exposed Commands
        private ICommand m_OKCommand = null;
        /// <summary>
        /// DisplayName supplies the caption that a property grid shows. The base class's
        /// ExpandableObjectConverter lets such a grid expand this view model.
        /// </summary>
        [DisplayName("OK")]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
            private set
            {
                // Registration happens before the equality check, so every non-null assignment
                // adds one more combined entry, even when the same command is assigned again. A
                // null assignment never registers, which keeps CloseModel's null calls from
                // growing the delegate while it runs.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => OKCommand = command);
                }
                ICommand value0 = m_OKCommand;
                if (value0 != value)
                {
                    ICommand value2 = value0;
                    // The new value is stored and announced before the old one is disposed, so
                    // PropertyChanged handlers never find a disposed command in the property.
                    m_OKCommand = value;
                    RaisePropertyChanged("OKCommand");
                    // Commands need not be disposable; the as-cast skips Dispose for ICommand
                    // implementations that do not implement IDisposable.
                    IDisposable value3 = value2 as IDisposable;
                    if (value3 != null)
                    {
                        value3.Dispose();
                    }
                }
                // Keeps this instance reachable until the setter has finished.
                GC.KeepAlive(this);
            }
        }
        ICommand m_CancelCommand = null;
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
                    // Same pattern as OKCommand: register a destroyer on a non-null value, then
                    // swap the field, notify, and dispose the old command.
                    RegisterCommandDestroyer(command => CancelCommand = command);
                }
                ICommand value0 = m_CancelCommand;
                if (value0 != value)
                {
                    ICommand value2 = value0;
                    m_CancelCommand = value;
                    RaisePropertyChanged("CancelCommand");
                    IDisposable value3 = value2 as IDisposable;
                    if (value3 != null)
                    {
                        value3.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        ICommand m_HelpCommand = null;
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
                    // Same register, swap, notify and dispose sequence as the other command
                    // setters.
                    RegisterCommandDestroyer(command => HelpCommand = command);
                }
                ICommand value0 = m_HelpCommand;
                if (value0 != value)
                {
                    ICommand value2 = value0;
                    m_HelpCommand = value;
                    RaisePropertyChanged("HelpCommand");
                    IDisposable value3 = value2 as IDisposable;
                    if (value3 != null)
                    {
                        value3.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region Dispose Methods
        /// <summary>
        /// Both branches forward the same flag to the base. The call sits in finally, so it still
        /// runs if the try block throws.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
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
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }

}

namespace JalnoNor.Interop
{
    using ManagedUI.Interop;
    
    /// <summary>
    /// Full view model for the shell manager dialog. On top of the inherited OK, Cancel and Help
    /// commands it adds preview and OK variants, direction selection and reversal, list focus
    /// notifications, six editable values and the solid entity reference collection.
    /// </summary>
    public class SolidsShellManagerViewModel : JalnoNor.Interop.CommandDialogViewModel
    {
        #region Declared Instance Variables
        /// <summary>
        /// Separate from the base class's private flag of the same name; only this class's Dispose
        /// override sets it.
        /// </summary>
        private bool m_IsDisposed;
        #endregion

        public unsafe SolidsShellManagerViewModel(ISolidsShellManager* pNativeModel)
            : base(pNativeModel)
        {
            // The base constructor has already created OK, Cancel and Help, so their destroyers
            // come first in the combined delegate and are cleared before these.
            PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
            // OKNewCommand calls the same native OnOKCommand as the inherited OKCommand.
            OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
            // Typed command: its int parameter reaches OnSetDirectionCommand, which writes it into
            // Direction.Value.
            SetDirectionCommand = new ManagedUI.DelegateCommand<int>(value => OnSetDirectionCommand(value));
            RemoveSolidEntityCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveSolidEntityCommand());
            AddSelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddSelectionCommand());
            ReselectAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectAllCommand());
            // Reverse is handled entirely in managed code by OnReverseCommand rather than by the
            // native manager.
            ReverseCommand = new ManagedUI.DelegateCommand(() => OnReverseCommand());
            ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
            ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
            // Each new editable view model goes through a private setter that registers its
            // destroyer. CloseModel therefore clears these six values in this order, after the
            // solid entity references registered below? No: before them, since the collection is
            // registered last.
            Preview = new ManagedUI.Interop.EditableBoolViewModel();
            Name = new ManagedUI.Interop.EditableStringViewModel();
            Direction = new ManagedUI.Interop.EditableIntViewModel();
            Direction1Thickness = new ManagedUI.Interop.EditableDoubleViewModel();
            Direction2Thickness = new ManagedUI.Interop.EditableDoubleViewModel();
            DoNotCreateModelHistory = new ManagedUI.Interop.EditableBoolViewModel();
            // Passes a null native collection pointer to the new wrapper. The setter still
            // registers its destroyer because the wrapper itself is non-null.
            SetSolidEntityReferences(x => SolidEntityReferences = x, null);
        }

        #region Exposed Commands
        private ICommand m_PreviewCommand = null;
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
                    // Registered like the inherited commands, so CloseModel sets this property to
                    // null and disposes its old command if that command is disposable.
                    RegisterCommandDestroyer(command => PreviewCommand = command);
                }
                ICommand value0 = m_PreviewCommand;
                if (value0 != value)
                {
                    ICommand value2 = value0;
                    m_PreviewCommand = value;
                    RaisePropertyChanged("PreviewCommand");
                    IDisposable value3 = value2 as IDisposable;
                    if (value3 != null)
                    {
                        value3.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        ICommand m_OKNewCommand = null;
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
                    // Same destroyer registration; reassigning the same non-null command adds
                    // another entry to the combined delegate.
                    RegisterCommandDestroyer(command => OKNewCommand = command);
                }
                ICommand value0 = m_OKNewCommand;
                if (value0 != value)
                {
                    ICommand value2 = value0;
                    m_OKNewCommand = value;
                    RaisePropertyChanged("OKNewCommand");
                    IDisposable value3 = value2 as IDisposable;
                    if (value3 != null)
                    {
                        value3.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        ICommand m_OKRegenCommand = null;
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
                    // Same register, swap, notify and dispose sequence as the other command
                    // setters.
                    RegisterCommandDestroyer(command => OKRegenCommand = command);
                }
                ICommand value0 = m_OKRegenCommand;
                if (value0 != value)
                {
                    ICommand value2 = value0;
                    m_OKRegenCommand = value;
                    RaisePropertyChanged("OKRegenCommand");
                    IDisposable value3 = value2 as IDisposable;
                    if (value3 != null)
                    {
                        value3.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        ICommand m_SetDirectionCommand = null;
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
                    // The stored command is the typed DelegateCommand<int>, but it is exposed as a
                    // plain ICommand like the others.
                    RegisterCommandDestroyer(command => SetDirectionCommand = command);
                }
                ICommand value0 = m_SetDirectionCommand;
                if (value0 != value)
                {
                    ICommand value2 = value0;
                    m_SetDirectionCommand = value;
                    RaisePropertyChanged("SetDirectionCommand");
                    IDisposable value3 = value2 as IDisposable;
                    if (value3 != null)
                    {
                        value3.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        ICommand m_RemoveSolidEntityCommand = null;
        [DisplayName("RemoveSolidEntity")]
        public ICommand RemoveSolidEntityCommand
        {
            get
            {
                return m_RemoveSolidEntityCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Same register, swap, notify and dispose sequence as the other command
                    // setters.
                    RegisterCommandDestroyer(command => RemoveSolidEntityCommand = command);
                }
                ICommand value0 = m_RemoveSolidEntityCommand;
                if (value0 != value)
                {
                    ICommand value2 = value0;
                    m_RemoveSolidEntityCommand = value;
                    RaisePropertyChanged("RemoveSolidEntityCommand");
                    IDisposable value3 = value2 as IDisposable;
                    if (value3 != null)
                    {
                        value3.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        ICommand m_AddSelectionCommand = null;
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
                    // Same register, swap, notify and dispose sequence as the other command
                    // setters.
                    RegisterCommandDestroyer(command => AddSelectionCommand = command);
                }
                ICommand value0 = m_AddSelectionCommand;
                if (value0 != value)
                {
                    ICommand value2 = value0;
                    m_AddSelectionCommand = value;
                    RaisePropertyChanged("AddSelectionCommand");
                    IDisposable value3 = value2 as IDisposable;
                    if (value3 != null)
                    {
                        value3.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        ICommand m_ReselectAllCommand = null;
        [DisplayName("ReselectAll")]
        public ICommand ReselectAllCommand
        {
            get
            {
                return m_ReselectAllCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Same register, swap, notify and dispose sequence as the other command
                    // setters.
                    RegisterCommandDestroyer(command => ReselectAllCommand = command);
                }
                ICommand value0 = m_ReselectAllCommand;
                if (value0 != value)
                {
                    ICommand value2 = value0;
                    m_ReselectAllCommand = value;
                    RaisePropertyChanged("ReselectAllCommand");
                    IDisposable value3 = value2 as IDisposable;
                    if (value3 != null)
                    {
                        value3.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        ICommand m_ReverseCommand = null;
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
                    // Same register, swap, notify and dispose sequence as the other command
                    // setters.
                    RegisterCommandDestroyer(command => ReverseCommand = command);
                }
                ICommand value0 = m_ReverseCommand;
                if (value0 != value)
                {
                    ICommand value2 = value0;
                    m_ReverseCommand = value;
                    RaisePropertyChanged("ReverseCommand");
                    IDisposable value3 = value2 as IDisposable;
                    if (value3 != null)
                    {
                        value3.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        ICommand m_ListGotFocusCommand = null;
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
                    // Same register, swap, notify and dispose sequence as the other command
                    // setters.
                    RegisterCommandDestroyer(command => ListGotFocusCommand = command);
                }
                ICommand value0 = m_ListGotFocusCommand;
                if (value0 != value)
                {
                    ICommand value2 = value0;
                    m_ListGotFocusCommand = value;
                    RaisePropertyChanged("ListGotFocusCommand");
                    IDisposable value3 = value2 as IDisposable;
                    if (value3 != null)
                    {
                        value3.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        ICommand m_ListLostFocusCommand = null;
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
                    // The last command registered by this constructor, so its destroyer is the
                    // final entry that CloseModel runs.
                    RegisterCommandDestroyer(command => ListLostFocusCommand = command);
                }
                ICommand value0 = m_ListLostFocusCommand;
                if (value0 != value)
                {
                    ICommand value2 = value0;
                    m_ListLostFocusCommand = value;
                    RaisePropertyChanged("ListLostFocusCommand");
                    IDisposable value3 = value2 as IDisposable;
                    if (value3 != null)
                    {
                        value3.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region Exposed Properties
        private ManagedUI.Interop.EditableBoolViewModel m_Preview = null;
        public ManagedUI.Interop.EditableBoolViewModel Preview
        {
            get
            {
                return m_Preview;
            }
            private set
            {
                
                // Editable values follow the command pattern, except that the old value is cast
                // directly to IDisposable. Every EditableBoolViewModel replaced here must
                // therefore implement it, or disposal throws InvalidCastException.
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(viewModel => Preview = viewModel);
                }
                
                ManagedUI.Interop.EditableBoolViewModel value0 = m_Preview;
                if (value0 != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel value1 = value0;
                    m_Preview = value;
                    RaisePropertyChanged("Preview");
                    // The old value is disposed only after the new one is stored and
                    // PropertyChanged has been raised.
                    if (value1 != null)
                    {
                        ((IDisposable)value1).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private ManagedUI.Interop.EditableStringViewModel m_Name = null;
        public ManagedUI.Interop.EditableStringViewModel Name
        {
            get
            {
                return m_Name;
            }
            private set
            {
                
                if (value != null)
                {
                    // Same registration and swap as Preview, through the string-typed registration
                    // method.
                    RegisterStringPropertyDestroyer(viewModel => Name = viewModel);
                }
                
                ManagedUI.Interop.EditableStringViewModel value0 = m_Name;
                if (value0 != value)
                {
                    ManagedUI.Interop.EditableStringViewModel value1 = value0;
                    m_Name = value;
                    RaisePropertyChanged("Name");
                    if (value1 != null)
                    {
                        ((IDisposable)value1).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private ManagedUI.Interop.EditableIntViewModel m_Direction = null;
        public ManagedUI.Interop.EditableIntViewModel Direction
        {
            get
            {
                return m_Direction;
            }
            private set
            {
                
                if (value != null)
                {
                    // Registered through the int overload. OnSetDirectionCommand and
                    // OnReverseCommand both write through this property's current value.
                    RegisterIntPropertyDestroyer(viewModel => Direction = viewModel);
                }
                
                ManagedUI.Interop.EditableIntViewModel value0 = m_Direction;
                if (value0 != value)
                {
                    ManagedUI.Interop.EditableIntViewModel value1 = value0;
                    m_Direction = value;
                    RaisePropertyChanged("Direction");
                    if (value1 != null)
                    {
                        ((IDisposable)value1).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private ManagedUI.Interop.EditableDoubleViewModel m_Direction1Thickness = null;
        public ManagedUI.Interop.EditableDoubleViewModel Direction1Thickness
        {
            get
            {
                return m_Direction1Thickness;
            }
            private set
            {
                
                if (value != null)
                {
                    // OnReverseCommand swaps this value with Direction2Thickness, so both
                    // properties must be non-null when Reverse runs.
                    RegisterDoublePropertyDestroyer(viewModel => Direction1Thickness = viewModel);
                }
                
                ManagedUI.Interop.EditableDoubleViewModel value0 = m_Direction1Thickness;
                if (value0 != value)
                {
                    ManagedUI.Interop.EditableDoubleViewModel value1 = value0;
                    m_Direction1Thickness = value;
                    RaisePropertyChanged("Direction1Thickness");
                    if (value1 != null)
                    {
                        ((IDisposable)value1).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private ManagedUI.Interop.EditableDoubleViewModel m_Direction2Thickness = null;
        public ManagedUI.Interop.EditableDoubleViewModel Direction2Thickness
        {
            get
            {
                return m_Direction2Thickness;
            }
            private set
            {
                
                if (value != null)
                {
                    // Same registration and swap as Direction1Thickness.
                    RegisterDoublePropertyDestroyer(viewModel => Direction2Thickness = viewModel);
                }
                
                ManagedUI.Interop.EditableDoubleViewModel value0 = m_Direction2Thickness;
                if (value0 != value)
                {
                    ManagedUI.Interop.EditableDoubleViewModel value1 = value0;
                    m_Direction2Thickness = value;
                    RaisePropertyChanged("Direction2Thickness");
                    if (value1 != null)
                    {
                        ((IDisposable)value1).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private ManagedUI.Interop.EditableBoolViewModel m_DoNotCreateModelHistory = null;
        public ManagedUI.Interop.EditableBoolViewModel DoNotCreateModelHistory
        {
            get
            {
                return m_DoNotCreateModelHistory;
            }
            private set
            {
                
                if (value != null)
                {
                    // Shares RegisterBoolPropertyDestroyer with Preview; both end up in the same
                    // list, in registration order.
                    RegisterBoolPropertyDestroyer(viewModel => DoNotCreateModelHistory = viewModel);
                }
                
                ManagedUI.Interop.EditableBoolViewModel value0 = m_DoNotCreateModelHistory;
                if (value0 != value)
                {
                    ManagedUI.Interop.EditableBoolViewModel value1 = value0;
                    m_DoNotCreateModelHistory = value;
                    RaisePropertyChanged("DoNotCreateModelHistory");
                    if (value1 != null)
                    {
                        ((IDisposable)value1).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        private JalnoNor.Interop.SolidEntityReferenceViewModelCollection m_SolidEntityReferences = null;
        public JalnoNor.Interop.SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get
            {
                return m_SolidEntityReferences;
            }
            private set
            {
                if (value != null)
                {
                    // The collection setter registers its destroyer like the editable values do.
                    // Replacing the collection disposes the previous wrapper after notifying.
                    RegisterSolidEntityReferencesDestroyer(collection => SolidEntityReferences = collection);
                }
                JalnoNor.Interop.SolidEntityReferenceViewModelCollection value0 = m_SolidEntityReferences;
                if (value0 != value)
                {
                    JalnoNor.Interop.SolidEntityReferenceViewModelCollection value1 = value0;
                    m_SolidEntityReferences = value;
                    RaisePropertyChanged("SolidEntityReferences");
                    if (value1 != null)
                    {
                        ((IDisposable)value1).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Starts false and is changed only by OnReverseCommand, which toggles it. The setter
        /// raises PropertyChanged only when the value actually changes.
        /// </summary>
        private bool m_IsDirection1 = false;
        public bool IsDirection1
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_IsDirection1;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            private set
            {
                if (m_IsDirection1 != value)
                {
                    m_IsDirection1 = value;
                    RaisePropertyChanged("IsDirection1");
                }
            }
        }
        #endregion //Exposed Properties
        #region Event Handlers
        /// <summary>
        /// Writes the command parameter into Direction.Value as given. Direction must be non-null,
        /// which holds from construction until CloseModel clears it.
        /// </summary>
        private void OnSetDirectionCommand(int value)
        {
            ((ManagedUI.Interop.EditableIntViewModel)m_Direction).Value = value;
            GC.KeepAlive(this);
        }
        private void OnReverseCommand()
        {
            // A Direction of 2 is left unchanged. Any other value is replaced by (v + 1) % 2, so 0
            // gives 1 and 1 gives 0; 3 also gives 0, and -2 gives -1 because C# keeps the sign of
            // the left operand.
            if (((ManagedUI.Interop.EditableIntViewModel)m_Direction).Value != 2)
            {
                ManagedUI.Interop.EditableIntViewModel value1 = m_Direction;
                ((ManagedUI.Interop.EditableIntViewModel)value1).Value = (((ManagedUI.Interop.EditableIntViewModel)value1).Value + 1) % 2;
            }
            // Swaps the two thicknesses through a temporary, so Direction1Thickness 5 and
            // Direction2Thickness 3 become 3 and 5. This runs even when Direction is 2.
            double value2 = ((ManagedUI.Interop.EditableDoubleViewModel)m_Direction2Thickness).Value;
            ((ManagedUI.Interop.EditableDoubleViewModel)m_Direction2Thickness).Value = ((ManagedUI.Interop.EditableDoubleViewModel)m_Direction1Thickness).Value;
            ((ManagedUI.Interop.EditableDoubleViewModel)m_Direction1Thickness).Value = value2;
            // Toggled on every Reverse, whether or not Direction changed.
            IsDirection1 = !m_IsDirection1;
        }
        #endregion event Handlers
        #region Dispose Methods
        /// <summary>
        /// Marks this level disposed, then always runs the base chain, which clears every
        /// registered property and command and releases the native handles. With disposing false it
        /// only forwards to the base.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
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
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }

}

public sealed partial class SplitManagerHandle : IDisposable
{
    /// <summary>
    /// Points to a native holder whose first field is the ISolidsSplitManager pointer.
    /// GetSplitManager reads it by treating pPtr as a pointer to that pointer.
    /// </summary>
    private unsafe App.NativeLayouts.HollowCell* pPtr;
    public unsafe ISolidsSplitManager* GetSplitManager()
    {
        // Dereferences pPtr, so the holder must still be allocated when this is called.
        ISolidsSplitManager* __output = *(ISolidsSplitManager**)pPtr;
        GC.KeepAlive(this);
        return __output;
    }
    /// <summary>
    /// Returns the same pointer as GetSplitManager, under the metadata name of the member-selection
    /// operator.
    /// </summary>
    [SpecialName]
    public unsafe ISolidsSplitManager* op_MemberSelection()
    {
        ISolidsSplitManager* __output = *(ISolidsSplitManager**)pPtr;
        GC.KeepAlive(this);
        return __output;
    }
    public unsafe void reset()
    {
        // Hands the whole holder to the native module's DeleteSplitManager. The pPtr field itself
        // is not changed here.
        NativeModule.DeleteSplitManager(pPtr);
        GC.KeepAlive(this);
    }
    #region Dispose Methods
    /// <summary>
    /// Both paths reach FreeHolder; disposing only chooses between ReleaseManaged and
    /// ReleaseNative.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseManaged();
        }
        else
        {
            ReleaseNative();
        }
    }
    /// <summary>
    /// Frees the holder through the managed path and suppresses finalization for this handle.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion

    /// <summary>
    /// Passing pPtr by ref lets FreeHolder update the field itself.
    /// </summary>
    private unsafe void ReleaseManaged()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    /// <summary>
    /// Same release as ReleaseManaged, used when disposing is false.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
public sealed partial class ModelPointerHandle : IDisposable
{
    /// <summary>
    /// Native holder for the model pointer; both reset and disposal pass it to native code.
    /// </summary>
    private unsafe App.NativeLayouts.FernChunk* pPtr;

    /// <summary>
    /// Forwards the holder and the new layout pointer to the native ResetModelPointer. The holder
    /// field itself stays unchanged here.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.NativeModelPointerLayout* ptr)
    {
        NativeModule.ResetModelPointer(pPtr, ptr);
        GC.KeepAlive(this);
    }
    #region Dispose Methods
    /// <summary>
    /// As in SplitManagerHandle, both branches end in FreeHolder on the same field.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseManaged();
        }
        else
        {
            ReleaseNative();
        }
    }
    /// <summary>
    /// Frees the holder through the managed path and suppresses finalization for this handle.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion

    /// <summary>
    /// Passing pPtr by ref lets FreeHolder update the field itself.
    /// </summary>
    private unsafe void ReleaseManaged()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    /// <summary>
    /// Same release as ReleaseManaged, used when disposing is false.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
