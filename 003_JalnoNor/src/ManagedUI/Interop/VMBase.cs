/*
 * Wraps a native solid-position manager pointer in bindable view models whose commands forward
 * user actions straight to native calls, while string sub-models, entity-reference collections and
 * a result-method choice are held as observable properties. Every private setter that gets a
 * non-null value also registers a lambda that writes that property back, and ViewModelBase5 later
 * calls each lambda with null. Writing null through a setter raises PropertyChanged and disposes
 * the old value, so disposal tears down every command and sub-model one by one. Only after that is
 * the native handle reset; the observer and the handle are then disposed in finally blocks, so
 * they are still released if clearing a property throws.
 */
using ManagedUI.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using MCCoreBase.ViewModels.Entity;

namespace ManagedUI.Interop
{
    //! Base class for all ViewModels.
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ViewModelBase5 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Owns the wrapped native pointer. DestroyProperties resets it after all properties are
        /// cleared, and Dispose(bool) disposes it as the very last step, after the observer.
        /// </summary>
        protected readonly SolidPositionNativeHandle m_spNativeModel;
        /// <summary>
        /// Built with a null argument, and within this class it is only disposed. It has its own
        /// finally block, so a failure while clearing properties does not stop it from being
        /// released.
        /// </summary>
        private readonly NativePositionObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// A single multicast delegate. Each command setter adds one lambda with +=, so one call
        /// with null clears every command. If a setter runs twice with non-null values, it adds two
        /// lambdas for the same property; the second one then finds the field already null and does
        /// nothing.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds one entry for each non-null assignment to a string, entity-reference or generic
        /// registered property. The entries have different delegate types, so they are stored as
        /// Delegate.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>For the trim-to-plane twin, which derives from this.</summary>
        protected unsafe ViewModelBase5() : this(null) { }

        /// <summary>
        /// Stores the pointer in a new handle; the pointer may be null, as the protected
        /// constructor passes. It also builds the observer with null and starts an empty destroyer
        /// list. Derived constructors run after this one, so the list and handle already exist when
        /// their setters register lambdas.
        /// </summary>
        public unsafe ViewModelBase5(ISolidsSolidPositionManager* pNativeModel)
        {
            this.m_spNativeModel = new SolidPositionNativeHandle(pNativeModel);
            this.m_spModelObserverImpl = new NativePositionObserver(null);
            this.m_PropertyDestroyers = new List<Delegate>();
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref ISolidsSolidPositionManager NativeModel => ref *this.RawNativeModel;

        //! Clears every registered command and property, then releases the native model.
        private void DestroyProperties()
        {
            // Reads the combined delegate once. If no command was ever registered it is null, and
            // the whole step is skipped.
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // Passing null runs every command setter with null. Each setter raises
                // PropertyChanged for its own name and disposes the previous command if that
                // command implements IDisposable.
                commandDestroyer(null);
                // Cleared so that a later call does not run the command setters again. Those
                // setters would find null fields anyway and do nothing.
                this.m_CommandDestroyer = null;
            }
            // Setters called with null never register a new destroyer, so this list is not changed
            // while the loop enumerates it. The list itself is never emptied, so a repeat call
            // runs the same setters again; they do nothing then, because the fields already hold
            // null.
            foreach (Delegate destroyer in this.m_PropertyDestroyers)
            {
                // DynamicInvoke is needed because the entries have different parameter types, such
                // as Action<EditableStringViewModel> or
                // Action<EntityReferenceViewModelCollection>. It is late-bound, so an exception
                // thrown inside a setter arrives wrapped in a TargetInvocationException.
                destroyer.DynamicInvoke(new object[] { null });
            }
            // Runs only after every command and property has been cleared, so none of the setters
            // or disposals above see a released native model.
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the handler to a local before testing it. A handler removed on another thread
        /// between the test and the call therefore cannot cause a null invocation. The sender is
        /// passed through unchanged, so a caller can raise the event on behalf of another object.
        /// </summary>
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Always passes this as the sender. The name is not checked; by the usual binding
        /// convention, a null or empty name means all properties changed.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Uses the same local-copy pattern as raise_PropertyChanged.
        /// </summary>
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.ErrorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Here HasErrors is always false and GetErrors is always empty. Listeners that re-query
        /// after this event find no errors unless a derived class overrides those members.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Asks the handle for the pointer on every access instead of caching it, so a reset of the
        /// handle takes effect at once.
        /// </summary>
        public unsafe ISolidsSolidPositionManager* RawNativeModel
        {
            get
            {
                ISolidsSolidPositionManager* model = this.m_spNativeModel.GetNativeHandle();
                // Keeps this instance, and so its handle field, reachable until the pointer has
                // been read. Without it, the garbage collector could reclaim the object before the
                // read completes.
                GC.KeepAlive(this);
                return model;
            }
        }

        /// <summary>
        /// Adds the setter to the list shared with the other Register methods. The trailing
        /// KeepAlive calls here and in the setters only keep this instance reachable until the
        /// method returns.
        /// </summary>
        protected void RegisterStringViewModelDestroyer(Action<EditableStringViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// A generic form for property types that have no dedicated Register method. Its entries
        /// are invoked with a null argument, like all the others.
        /// </summary>
        protected void RegisterPropertyDestroyer<T>(Action<T> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Entity-reference collections are cleared in the same loop as the string sub-models,
        /// after all commands.
        /// </summary>
        protected void RegisterReferenceCollectionDestroyer(Action<EntityReferenceViewModelCollection> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Unlike the other Register methods, this one combines into the single command delegate.
        /// As a result, DestroyProperties clears every command before any entry in the property
        /// list.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            this.m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// With disposing true, this clears the properties and then disposes the observer and the
        /// handle in nested finally blocks, so each step is attempted even if an earlier one
        /// throws. An exception from a later step replaces one from an earlier step. With false,
        /// nothing is done here.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DestroyProperties();
                }
                finally
                {
                    try
                    {
                        // Runs whether or not DestroyProperties completed.
                        this.m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        // Runs last and in its own finally block, so the handle is disposed even
                        // if disposing the observer throws.
                        this.m_spNativeModel.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// The public entry point for callers. It passes true so that managed members are cleared,
        /// then tells the runtime that no finalization is needed for this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reports no validation errors. Consumers of INotifyDataErrorInfo get an empty sequence
        /// for every property name, including null or empty.
        /// </summary>
        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}

namespace JalnoNor.Interop
{
    /// <summary>
    /// Adds OK, Cancel and Help commands on top of the base. Each one is a DelegateCommand created
    /// in the constructor and cleared through the shared command destroyer at disposal.
    /// </summary>
    public class CommandViewModelBase : ViewModelBase5, IDisposable
    {
        private ICommand m_OKCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// The base constructor runs first, so the handle and destroyer storage exist before the
        /// three setters below register their lambdas.
        /// </summary>
        public unsafe CommandViewModelBase(ISolidsSolidPositionManager* pNativeModel) : base(pNativeModel)
        {
            // OK, Cancel and Help each forward straight to the native manager.
            this.OKCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
            this.CancelCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnCancelCommand());
            this.HelpCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnHelpCommand());
        }

        /// <summary>
        /// The getter returns the field. The private setter is the only writer; the constructor
        /// calls it with a new command, and the registered destroyer calls it with null.
        /// </summary>
        [DisplayName("OK")]
        public ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
            // Registers the destroyer before the comparison, so a non-null value is registered
            // even if it equals the current command. Example during disposal: previous is command
            // A and value is null. The field becomes null, PropertyChanged("OKCommand") fires, and
            // then A is disposed if it is IDisposable.
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(command => this.OKCommand = command);
                }
                ICommand previous = this.m_OKCommand;
                // A reference comparison: assigning the same instance raises nothing and disposes
                // nothing.
                if (previous != value)
                {
                    // The field is updated and listeners are notified before the old command is
                    // disposed, so a listener reading the property never gets the disposed
                    // instance.
                    this.m_OKCommand = value;
                    this.RaisePropertyChanged("OKCommand");
                    // A command that does not implement IDisposable is simply dropped, with no
                    // cleanup.
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Same register, compare, notify and dispose sequence as OKCommand; here the destroyer
        /// writes CancelCommand.
        /// </summary>
        [DisplayName("Cancel")]
        public ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(command => this.CancelCommand = command);
                }
                ICommand previous = this.m_CancelCommand;
                if (previous != value)
                {
                    this.m_CancelCommand = value;
                    this.RaisePropertyChanged("CancelCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Same sequence as OKCommand; here the destroyer writes HelpCommand.
        /// </summary>
        [DisplayName("Help")]
        public ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(command => this.HelpCommand = command);
                }
                ICommand previous = this.m_HelpCommand;
                if (previous != value)
                {
                    this.m_HelpCommand = value;
                    this.RaisePropertyChanged("HelpCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Adds nothing to the base cleanup and passes the flag on unchanged.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public partial class SolidsSolidPositionManagerViewModel : CommandViewModelBase, IDisposable
    {
        private bool m_IsDisposed;
        /// <summary>
        /// Backing fields for the commands below. Each is written only through its private setter,
        /// which also registers the command for clearing at disposal.
        /// </summary>
        private ICommand m_OKNewCommand;
        private ICommand m_EnumCreateResultByCommand;
        private ICommand m_SelectVectorCommand;
        private ICommand m_SelectTargetCommand;
        private ICommand m_SelectGeometryCommand;
        private ICommand m_ReselectGeometryCommand;
        private ICommand m_RemoveGeometryCommand;
        private ICommand m_GeometryGotFocusCommand;
        private ICommand m_GeometryLostFocusCommand;
        private ICommand m_SelectCollisionCommand;
        private ICommand m_ReselectCollisionCommand;
        private ICommand m_RemoveCollisionCommand;
        private ICommand m_CollisionGotFocusCommand;
        private ICommand m_CollisionLostFocusCommand;
        /// <summary>
        /// The two string sub-models and the two reference collections are disposed by their
        /// setters whenever they are replaced, including when disposal writes null.
        /// </summary>
        private EditableStringViewModel m_SelectionVector;
        private EditableStringViewModel m_SelectionTarget;
        private EntityReferenceViewModelCollection m_CollisionReferences;
        private EntityReferenceViewModelCollection m_AdditionalGeometryReferences;

        /// <summary>
        /// Runs after the CommandViewModelBase constructor, so OK, Cancel and Help already exist.
        /// After this constructor, the command delegate holds seventeen lambdas (three inherited,
        /// fourteen added here) and the property list holds four entries.
        /// </summary>
        public unsafe SolidsSolidPositionManagerViewModel(ISolidsSolidPositionManager* pNativeModel) : base(pNativeModel)
        {
            // Calls the same native OnOKCommand as the inherited OKCommand, so both commands
            // trigger identical behaviour.
            this.OKNewCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
            // The only command that takes a parameter. The string from the binding is parsed into
            // CreateResultBy here instead of being sent to the native manager.
            this.EnumCreateResultByCommand = new ManagedUI.DelegateCommand<string>(value => this.OnEnumCreateResultByCommand(value));
            // Each of these commands takes no parameter and makes exactly one native call through
            // NativeModel, which is read again on every execution.
            this.SelectVectorCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnSelectVectorCommand());
            this.SelectTargetCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnSelectTargetCommand());
            this.SelectGeometryCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnSelectGeometryCommand());
            this.ReselectGeometryCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnReselectGeometryCommand());
            this.RemoveGeometryCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnRemoveGeometryCommand());
            this.GeometryGotFocusCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnGeometryGotFocusCommand());
            this.GeometryLostFocusCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnGeometryLostFocusCommand());
            this.SelectCollisionCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnSelectCollisionCommand());
            this.ReselectCollisionCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnReselectCollisionCommand());
            this.RemoveCollisionCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnRemoveCollisionCommand());
            this.CollisionGotFocusCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnCollisionGotFocusCommand());
            this.CollisionLostFocusCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnCollisionLostFocusCommand());
            // The string sub-models start empty. They register through
            // RegisterStringViewModelDestroyer and are cleared in the property loop.
            this.SelectionVector = new EditableStringViewModel();
            this.SelectionTarget = new EditableStringViewModel();
            // The host hands over no collision or geometry entities of its own: both start empty.
            this.CollisionReferences = new EntityReferenceViewModelCollection();
            this.AdditionalGeometryReferences = new EntityReferenceViewModelCollection();
        }

        [DisplayName("OKNew")]
        public ICommand OKNewCommand
        {
            get
            {
                return this.m_OKNewCommand;
            }
            // Uses the same sequence as OKCommand: register when non-null, update and notify only
            // on a different instance, then dispose the old command.
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(command => this.OKNewCommand = command);
                }
                ICommand previous = this.m_OKNewCommand;
                if (previous != value)
                {
                    this.m_OKNewCommand = value;
                    this.RaisePropertyChanged("OKNewCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        //! Returns the command that sets the ResultMethod.
        [DisplayName("EnumCreateResultBy")]
        public ICommand EnumCreateResultByCommand
        {
            get
            {
                return this.m_EnumCreateResultByCommand;
            }
            // Behaves like the other command setters; the extra locals only hold the previous
            // command before it is disposed.
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(new Action<ICommand>(command => this.EnumCreateResultByCommand = command));
                }
                IDisposable disposable;
                ICommand instance2;
                ICommand instance = this.m_EnumCreateResultByCommand;
                if (instance != value)
                {
                    instance2 = instance;
                    this.m_EnumCreateResultByCommand = value;
                    this.RaisePropertyChanged("EnumCreateResultByCommand");
                    disposable = instance2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SelectVector")]
        public ICommand SelectVectorCommand
        {
            get
            {
                return this.m_SelectVectorCommand;
            }
            // Same setter sequence; the destroyer writes SelectVectorCommand.
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(command => this.SelectVectorCommand = command);
                }
                ICommand previous = this.m_SelectVectorCommand;
                if (previous != value)
                {
                    this.m_SelectVectorCommand = value;
                    this.RaisePropertyChanged("SelectVectorCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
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
                return this.m_SelectTargetCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(command => this.SelectTargetCommand = command);
                }
                ICommand previous = this.m_SelectTargetCommand;
                if (previous != value)
                {
                    this.m_SelectTargetCommand = value;
                    this.RaisePropertyChanged("SelectTargetCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SelectGeometry")]
        public ICommand SelectGeometryCommand
        {
            get
            {
                return this.m_SelectGeometryCommand;
            }
            // Same setter sequence; the destroyer writes SelectGeometryCommand.
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(command => this.SelectGeometryCommand = command);
                }
                ICommand previous = this.m_SelectGeometryCommand;
                if (previous != value)
                {
                    this.m_SelectGeometryCommand = value;
                    this.RaisePropertyChanged("SelectGeometryCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ReselectGeometry")]
        public ICommand ReselectGeometryCommand
        {
            get
            {
                return this.m_ReselectGeometryCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(command => this.ReselectGeometryCommand = command);
                }
                ICommand previous = this.m_ReselectGeometryCommand;
                if (previous != value)
                {
                    this.m_ReselectGeometryCommand = value;
                    this.RaisePropertyChanged("ReselectGeometryCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("RemoveGeometry")]
        public ICommand RemoveGeometryCommand
        {
            get
            {
                return this.m_RemoveGeometryCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(command => this.RemoveGeometryCommand = command);
                }
                ICommand previous = this.m_RemoveGeometryCommand;
                if (previous != value)
                {
                    this.m_RemoveGeometryCommand = value;
                    this.RaisePropertyChanged("RemoveGeometryCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("GeometryGotFocus")]
        public ICommand GeometryGotFocusCommand
        {
            get
            {
                return this.m_GeometryGotFocusCommand;
            }
            // Same setter sequence; the destroyer writes GeometryGotFocusCommand.
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(command => this.GeometryGotFocusCommand = command);
                }
                ICommand previous = this.m_GeometryGotFocusCommand;
                if (previous != value)
                {
                    this.m_GeometryGotFocusCommand = value;
                    this.RaisePropertyChanged("GeometryGotFocusCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("GeometryLostFocus")]
        public ICommand GeometryLostFocusCommand
        {
            get
            {
                return this.m_GeometryLostFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(command => this.GeometryLostFocusCommand = command);
                }
                ICommand previous = this.m_GeometryLostFocusCommand;
                if (previous != value)
                {
                    this.m_GeometryLostFocusCommand = value;
                    this.RaisePropertyChanged("GeometryLostFocusCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("SelectCollision")]
        public ICommand SelectCollisionCommand
        {
            get
            {
                return this.m_SelectCollisionCommand;
            }
            // Same setter sequence; the destroyer writes SelectCollisionCommand.
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(command => this.SelectCollisionCommand = command);
                }
                ICommand previous = this.m_SelectCollisionCommand;
                if (previous != value)
                {
                    this.m_SelectCollisionCommand = value;
                    this.RaisePropertyChanged("SelectCollisionCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("ReselectCollision")]
        public ICommand ReselectCollisionCommand
        {
            get
            {
                return this.m_ReselectCollisionCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(command => this.ReselectCollisionCommand = command);
                }
                ICommand previous = this.m_ReselectCollisionCommand;
                if (previous != value)
                {
                    this.m_ReselectCollisionCommand = value;
                    this.RaisePropertyChanged("ReselectCollisionCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("RemoveCollision")]
        public ICommand RemoveCollisionCommand
        {
            get
            {
                return this.m_RemoveCollisionCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(command => this.RemoveCollisionCommand = command);
                }
                ICommand previous = this.m_RemoveCollisionCommand;
                if (previous != value)
                {
                    this.m_RemoveCollisionCommand = value;
                    this.RaisePropertyChanged("RemoveCollisionCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("CollisionGotFocus")]
        public ICommand CollisionGotFocusCommand
        {
            get
            {
                return this.m_CollisionGotFocusCommand;
            }
            // Same setter sequence; the destroyer writes CollisionGotFocusCommand.
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(command => this.CollisionGotFocusCommand = command);
                }
                ICommand previous = this.m_CollisionGotFocusCommand;
                if (previous != value)
                {
                    this.m_CollisionGotFocusCommand = value;
                    this.RaisePropertyChanged("CollisionGotFocusCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("CollisionLostFocus")]
        public ICommand CollisionLostFocusCommand
        {
            get
            {
                return this.m_CollisionLostFocusCommand;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer(command => this.CollisionLostFocusCommand = command);
                }
                ICommand previous = this.m_CollisionLostFocusCommand;
                if (previous != value)
                {
                    this.m_CollisionLostFocusCommand = value;
                    this.RaisePropertyChanged("CollisionLostFocusCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Registered in the property list, so it is cleared after every command.
        /// EditableStringViewModel exposes Dispose, so the replaced model is disposed directly,
        /// with no type test.
        /// </summary>
        public EditableStringViewModel SelectionVector
        {
            get
            {
                return this.m_SelectionVector;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterStringViewModelDestroyer(model => this.SelectionVector = model);
                }
                EditableStringViewModel previous = this.m_SelectionVector;
                if (previous != value)
                {
                    this.m_SelectionVector = value;
                    this.RaisePropertyChanged("SelectionVector");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Same pattern as SelectionVector; the destroyer writes SelectionTarget.
        /// </summary>
        public EditableStringViewModel SelectionTarget
        {
            get
            {
                return this.m_SelectionTarget;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterStringViewModelDestroyer(model => this.SelectionTarget = model);
                }
                EditableStringViewModel previous = this.m_SelectionTarget;
                if (previous != value)
                {
                    this.m_SelectionTarget = value;
                    this.RaisePropertyChanged("SelectionTarget");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Registered through RegisterReferenceCollectionDestroyer. When it is replaced, including
        /// by null at disposal, the previous collection is disposed after listeners have been
        /// notified.
        /// </summary>
        public EntityReferenceViewModelCollection CollisionReferences
        {
            get
            {
                return this.m_CollisionReferences;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterReferenceCollectionDestroyer(collection => this.CollisionReferences = collection);
                }
                EntityReferenceViewModelCollection previous = this.m_CollisionReferences;
                if (previous != value)
                {
                    this.m_CollisionReferences = value;
                    this.RaisePropertyChanged("CollisionReferences");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Same pattern as CollisionReferences; the destroyer writes AdditionalGeometryReferences.
        /// </summary>
        public EntityReferenceViewModelCollection AdditionalGeometryReferences
        {
            get
            {
                return this.m_AdditionalGeometryReferences;
            }
            private set
            {
                if (value != null)
                {
                    this.RegisterReferenceCollectionDestroyer(collection => this.AdditionalGeometryReferences = collection);
                }
                EntityReferenceViewModelCollection previous = this.m_AdditionalGeometryReferences;
                if (previous != value)
                {
                    this.m_AdditionalGeometryReferences = value;
                    this.RaisePropertyChanged("AdditionalGeometryReferences");
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        //! Called when the user chooses a new enumerated value of type ResultMethod.
        private void OnEnumCreateResultByCommand(String value)
        {
            // Enum.Parse is case-sensitive in this overload. "Copy" gives ResultMethod.Copy (1),
            // and "1" also gives Copy because numeric strings are accepted. "copy" or an unknown
            // name throws ArgumentException, and null throws ArgumentNullException; in those cases
            // CreateResultBy keeps its old value.
            CreateResultBy = (ResultMethod)Enum.Parse(typeof(ResultMethod), value);
        }

        /// <summary>
        /// Both branches pass the same flag to the base inside a finally block, so the base cleanup
        /// always runs. With false, the base does nothing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if(!m_IsDisposed)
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

        /// <summary>
        /// Values are matched by name from the command parameter. Move is 0, so it is the value of
        /// CreateResultBy before any choice is made.
        /// </summary>
        public enum ResultMethod
        {
            Move = 0,
            Copy = 1,
        }


        /// <summary>
        /// Not registered with any destroyer, so disposal leaves this value unchanged.
        /// </summary>
        private ResultMethod m_CreateResultBy;

        public ResultMethod CreateResultBy
        {
            get { return m_CreateResultBy; }
            // Raises PropertyChanged on every assignment, even when the value has not changed.
            set { m_CreateResultBy = value; RaisePropertyChanged("CreateResultBy"); }
        }
    }

}
