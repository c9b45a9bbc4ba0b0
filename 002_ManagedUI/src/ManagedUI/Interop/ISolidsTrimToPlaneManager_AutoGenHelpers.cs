/*
 * Binds a native trim-to-plane manager to view models for data binding. NativeModelHandle7 and
 * ModelObserverHandle14 keep native holders, NativeViewModelBase13 supplies change and error
 * notification plus a teardown list, and the two derived classes expose commands and editable
 * values. Each command lambda reaches the manager through NativeModel, which reads the pointer
 * back out of the holder every time it runs. Constructors register one destroyer per exposed
 * property, DialogViewModelBase7's first. Disposal goes from the public Dispose through each
 * override's Dispose(true) down to the base, which runs that list once, then disposes the observer
 * holder and then the model holder.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Windows.Input;
using NativeLayouts;
using JalnoNor.ViewModels;
using ManagedUI.Interop;

/// <summary>
/// Keeps a native holder for an ISolidsTrimToPlaneManager pointer; sequential layout with Pack = 1
/// fixes the order and packing of this class's fields, of which the holder pointer is the only one.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]

public sealed unsafe class NativeModelHandle7: IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeModelHandle7(void* p)
    {
        // NewHolder's result is cast to the NativeRiddle pointer type kept here; later members
        // only pass that pointer to Module1 or read its first slot.
        this.pPtr = (NativeLayouts.NativeRiddle*)Module1.NewHolder(p);
    }

    /// <summary>
    /// Set once in the constructor; reset and Dispose pass it to Module1 but leave the field itself
    /// as it is.
    /// </summary>
    private NativeLayouts.NativeRiddle* pPtr;
    
    /// <summary>
    /// Reads the manager pointer from the holder's first slot on every call, with no caching, so
    /// the result is whatever the holder contains at that moment; RawNativeModel, and through it
    /// every command lambda, comes through here.
    /// </summary>
    public ISolidsTrimToPlaneManager* GetNativeModel()
    {
        ISolidsTrimToPlaneManager* RetVal = *(ISolidsTrimToPlaneManager**)pPtr;            
        
        // Keeps this wrapper reachable until the slot has been read, so the garbage collector
        // cannot treat it as dead while its raw pointer is still being dereferenced.
        GC.KeepAlive(this);

        return RetVal;
    }        
    
    /// <summary>
    /// Gives the same result as GetNativeModel by the same single dereference of the holder.
    /// </summary>
    [SpecialName]
    public ISolidsTrimToPlaneManager* op_MemberSelection()
    {
        ISolidsTrimToPlaneManager* RetVal =  *(ISolidsTrimToPlaneManager**)pPtr;            
        
        GC.KeepAlive(this);

        return RetVal;
    }
    
    /// <summary>
    /// Hands the holder to Module1.agfz; this class keeps using the same holder pointer afterwards.
    /// </summary>
    public void reset()
    {
        Module1.agfz(pPtr);
        
        GC.KeepAlive(this);
    }
    /// <summary>
    /// With disposing true the holder goes to Module1.amls, otherwise to Module1.amlr.
    /// </summary>
    [ HandleProcessCorruptedStateExceptions ]
    protected void Dispose ( [MarshalAs(UnmanagedType.U1)] bool disposing )
    {
        if ( disposing )
        {
            try
            {
                Module1.amls ( pPtr ) ;
            }
            finally
            {
            }
        }
        else
        {
            Module1.amlr ( pPtr ) ;
        }
    }
    /// <summary>
    /// Runs the disposing path, then SuppressFinalize so the runtime will not finalize this object
    /// afterwards, then KeepAlive so this stays reachable until both calls are done.
    /// </summary>
    public void Dispose ()
    {
        Dispose ( true ) ;
        GC.SuppressFinalize ( this ) ;
        GC.KeepAlive ( this ) ;
    }
}

namespace ManagedUI.Interop
{
    /// NativeViewModelBase13 wraps the native ISolidsTrimToPlaneManager model
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public unsafe partial class NativeViewModelBase13 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName = "IsInvalid";
        public static string ErrorSeverity = "Error";
        public static string WarningSeverity = "Warning";
        public static string InformationSeverity = "Information";
        /// <summary>
        /// Backing delegate for PropertyChanged; add and remove replace it with a new combined
        /// delegate, so a raise that has already copied it keeps invoking the old list.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandlers;
        /// <summary>
        /// Backing delegate for ErrorsChanged, handled the same way as the PropertyChanged one.
        /// </summary>
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandlers;
        
        /// <summary>
        /// Holder for the manager pointer, created in the constructor and disposed last in
        /// Dispose(true); being readonly, it is the same holder for the object's whole life.
        /// </summary>
        protected readonly NativeModelHandle7 m_spNativeModel;
        protected IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set to true by each destroyer in the derived classes before it raises its change notice,
        /// and not reset by any of them.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        /// <summary>
        /// Holder created around a null pointer in the constructor; disposal handles it between the
        /// destroyer run and the model holder.
        /// </summary>
        private readonly ModelObserverHandle14 m_spModelObserver;
        private bool m_IsDisposed;

        /// <summary>
        /// Nothing here checks pNativeModel for null; it goes straight into a new holder.
        /// </summary>
        public NativeViewModelBase13 ( ISolidsTrimToPlaneManager* pNativeModel )
        {
            m_spNativeModel = new NativeModelHandle7 ( pNativeModel ) ;
            // Wraps null; no member of this class passes the observer holder a real pointer.
            m_spModelObserver = new ModelObserverHandle14 ( null ) ;
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected ref ISolidsTrimToPlaneManager NativeModel => ref *RawNativeModel;
        /// <summary>
        /// Multicast list built by RegisterPropertyDestroyer and consumed once by amlx; invocation
        /// order is registration order, so DialogViewModelBase7's entries come before those of
        /// SolidsTrimToPlaneManagerViewModel.
        /// </summary>
        private Action m_PropertyDestroyer;
        
        /// <summary>
        /// Handlers are kept in m_PropertyChangedHandlers through explicit add and remove
        /// accessors.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized on an instance accessor locks on this object, so concurrent add and
            // remove calls on the same view model run one at a time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChangedHandlers = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandlers, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChangedHandlers = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandlers, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged ( object sender , PropertyChangedEventArgs e )
        {
            // Copying the field to a local first means a handler removed on another thread between
            // the null check and the call cannot make the call hit null.
            PropertyChangedEventHandler eventHandler = m_PropertyChangedHandlers ;
            if ( eventHandler != null )
            {
                eventHandler ( sender , e ) ;
            }
        }

        /// <summary>
        /// Wraps the name in PropertyChangedEventArgs with this as sender; each destroyer calls it
        /// with its own property name, for example "OKCommand".
        /// </summary>
        public virtual void RaisePropertyChanged ( string propertyName )
        {
            raise_PropertyChanged ( this , new PropertyChangedEventArgs ( propertyName ) ) ;
        }

        /// <summary>
        /// Same explicit-accessor scheme as PropertyChanged, used for error notices.
        /// </summary>
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChangedHandlers = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandlers, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChangedHandlers = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandlers, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged ( object sender , DataErrorsChangedEventArgs e )
        {
            // Local copy for the same reason as in raise_PropertyChanged.
            EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChangedHandlers ;
            if ( eventHandler != null )
            {
                eventHandler ( sender , e ) ;
            }
        }
        /// <summary>
        /// Not virtual, unlike RaisePropertyChanged; raises ErrorsChanged for the named property
        /// with this as sender.
        /// </summary>
        public void RaiseErrorsChanged ( string propertyName )
        {
            raise_ErrorsChanged ( this , new DataErrorsChangedEventArgs ( propertyName ) ) ;
        }

        /// <summary>
        /// Browsable(false) hides the raw pointer from property grids that honour the attribute,
        /// which matters because the class's TypeConverter makes it expandable in such grids.
        /// </summary>
        [Browsable(false)]
        public ISolidsTrimToPlaneManager* RawNativeModel
        {
            get
            {
                // Delegates to the holder each time, so the value always reflects the holder's
                // current first slot.
                ISolidsTrimToPlaneManager* RetVal = m_spNativeModel.GetNativeModel();            
                
                GC.KeepAlive(this);

                return RetVal;
            }
        }
        /// <summary>
        /// Adds a teardown action once; an equal delegate registered again is ignored. Delegates
        /// built from the same method on the same instance compare equal, so calling
        /// RegisterPropertyDestroyer(DestroyOKCommandProperty) twice still leaves one entry, and
        /// amlx runs it once.
        /// </summary>
        protected void RegisterPropertyDestroyer ( Action destroyer )
        {
            // The null test comes first because GetInvocationList cannot be called on a null
            // field; LastIndexOf returning -1 means the delegate is not yet in the list.
            if ( m_PropertyDestroyer == null || Array.LastIndexOf ( m_PropertyDestroyer.GetInvocationList () , destroyer ) == -1 )
            {
                m_PropertyDestroyer = (Action)Delegate.Combine ( m_PropertyDestroyer , destroyer ) ;
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Replaces whatever the field held with a new collection wrapping the given native
        /// pointer; the field is written through ref, so a derived class's private field is set
        /// from here.
        /// </summary>
        protected void AssignSolidEntityReferences(ref SolidEntityReferenceViewModelCollection field, ISolidEntityReferenceCollection* collection)
        {
            field = new SolidEntityReferenceViewModelCollection(collection);
        }
        /// <summary>
        /// Teardown order on the disposing path is destroyers, then observer holder, then model
        /// holder. Each later step sits in the finally of the one before, so a throw in amlx or in
        /// the observer disposal still lets the model holder be disposed. With disposing false
        /// nothing is done here.
        /// </summary>
        [ HandleProcessCorruptedStateExceptions ]
        protected virtual void Dispose ( [MarshalAs(UnmanagedType.U1)] bool disposing )
        {
            if ( disposing )
            {
                try
                {
                    // Runs before either holder is disposed, so the change notices raised by
                    // destroyers reach listeners while both holders still exist.
                    amlx();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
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
        /// Not virtual: it calls the virtual Dispose(true), so a derived view model's override runs
        /// first and reaches this class through base.Dispose.
        /// </summary>
        public void Dispose ()
        {
            Dispose ( true ) ;
            GC.SuppressFinalize ( this ) ;
            GC.KeepAlive ( this ) ;
        }

        private void amlx()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // Clearing the field before invoking means a second Dispose finds null and runs no
            // destroyer again.
            this.m_PropertyDestroyer = null;
            // Entries run in registration order; if one throws, the ones after it do not run and
            // the exception goes up to Dispose(bool).
            destroyer?.Invoke();
        }
    }
}
namespace JalnoNor.ViewModels
{
    /// DialogViewModelBase7 acts as a base class for SolidsTrimToPlaneManagerViewModel facilitating MVVM data binding
    public class DialogViewModelBase7 : NativeViewModelBase13, IDisposable
    {
        /// <summary>
        /// Its own flag, separate from the same-named fields in the base and derived classes; only
        /// this class's Dispose override sets it.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Command fields exposed through get-only properties and set to null by their destroyers
        /// during disposal.
        /// </summary>
        private ICommand m_OKCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// The base constructor has already built both holders before these commands are created.
        /// </summary>
        public unsafe DialogViewModelBase7 ( ISolidsTrimToPlaneManager* pNativeModel )
            : base ( pNativeModel )
        {
            // OK, Cancel and Help each forward straight to the native manager.
            m_OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            // As with OK, the lambda reads NativeModel only when the command executes, so each
            // call goes through the holder as it is at that moment.
            m_CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
            m_HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
            // Registered before any derived constructor body runs, so in amlx these three
            // destroyers come first in the list.
            RegisterPropertyDestroyer(DestroyOKCommandProperty);
            RegisterPropertyDestroyer(DestroyCancelCommandProperty);
            RegisterPropertyDestroyer(DestroyHelpCommandProperty);
        }

        /// <summary>
        /// DisplayName gives the name shown by property grids; it matches the name passed to
        /// RaisePropertyChanged in the destroyer below.
        /// </summary>
        [DisplayName("OKCommand")]
        public ICommand OKCommand { get { return m_OKCommand; } }
        /// <summary>
        /// Sets m_InPropertyDestroyer, clears the field before raising the change so a listener
        /// that re-reads OKCommand gets null, then disposes the old command only if it implements
        /// IDisposable.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            // The old value is kept in a local because the field is nulled before the command can
            // be disposed.
            ICommand old = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            (old as IDisposable)?.Dispose();
            // Keeps this reachable until the notice and the disposal have finished.
            GC.KeepAlive(this);
        }


        [DisplayName("CancelCommand")]
        public ICommand CancelCommand { get { return m_CancelCommand; } }
        /// <summary>
        /// Same steps as DestroyOKCommandProperty, for CancelCommand.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand { get { return m_HelpCommand; } }
        /// <summary>
        /// Same steps for HelpCommand; third in the registration list, so it is the last of this
        /// class's destroyers to run.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Sets this class's flag on the first disposing call, then calls base.Dispose(true) from
        /// the finally, so the shared teardown runs even if the flag step throws. The false path
        /// passes false to the base, where nothing is done.
        /// </summary>
        [ HandleProcessCorruptedStateExceptions ]
        protected override void Dispose ( [MarshalAs(UnmanagedType.U1)] bool disposing )
        {
            if ( disposing )
            {
                try
                {
                    // On a later call the flag is already set, and base.Dispose(true) is still
                    // reached through the finally.
                    if ( !m_IsDisposed )
                    {
                        m_IsDisposed = true;    
                    }
                }
                finally
                {
                    base.Dispose ( true ) ;
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose ( false ) ;
                }
            }
        }
    }
    /// SolidsTrimToPlaneManagerViewModel facilitates data binding to the native solids trim to plane manager.  It inherits from DialogViewModelBase7 which provides the OK, Cancel, and Help commands
    public partial class SolidsTrimToPlaneManagerViewModel : DialogViewModelBase7
    {
        /// <summary>
        /// A third flag of the same name, set only by this class's Dispose override.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Seventeen command fields follow; each is built once in the constructor and nulled by its
        /// own destroyer.
        /// </summary>
        private ICommand m_PreviewCommand;
        private ICommand m_OKNewCommand;
        private ICommand m_OKRegenCommand;
        private ICommand m_RemoveTargetBodyCommand;
        private ICommand m_ReverseTargetBodyCommand;
        private ICommand m_ReverseAllCommand;
        private ICommand m_AddSelectionCommand;
        private ICommand m_ReselectAllCommand;
        private ICommand m_PlaneByLineCommand;
        private ICommand m_PlaneByEntitiesCommand;
        private ICommand m_NamedPlaneCommand;
        private ICommand m_DynamicPlaneCommand;
        private ICommand m_PlaneNameGotFocusCommand;
        private ICommand m_PlaneNameLostFocusCommand;
        private ICommand m_ListGotFocusCommand;
        private ICommand m_ListLostFocusCommand;
        private ICommand m_EnumDefineSelectMethodAsCommand;
        /// <summary>
        /// Editable bool and string view models exposed through get-only properties, so these
        /// references change only when a destroyer nulls them.
        /// </summary>
        private EditableBoolViewModel m_Preview;
        private EditableBoolViewModel m_SplitSolid;
        private EditableBoolViewModel m_MakeAssociative;
        private EditableStringViewModel m_Name;
        private EditableStringViewModel m_PlaneName;
        private EditableBoolViewModel m_DoNotCreateModelHistory;
        /// <summary>
        /// Set in the constructor through AssignSolidEntityReferences, which writes this field by
        /// ref.
        /// </summary>
        private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;

        /// <summary>
        /// Runs after DialogViewModelBase7's constructor, so its three commands already exist and
        /// their destroyers are already registered.
        /// </summary>
        public unsafe SolidsTrimToPlaneManagerViewModel ( ISolidsTrimToPlaneManager* pNativeModel )
            : base ( pNativeModel )
        {
            // Each lambda reads NativeModel when the command executes, not now; the manager
            // pointer is fetched from the holder on every execution.
            m_PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
            m_OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            m_OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
            m_RemoveTargetBodyCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveTargetBodyCommand());
            m_ReverseTargetBodyCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReverseTargetBodyCommand());
            m_ReverseAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReverseAllCommand());
            m_AddSelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddSelectionCommand());
            m_ReselectAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectAllCommand());
            m_PlaneByLineCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPlaneByLineCommand());
            m_PlaneByEntitiesCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPlaneByEntitiesCommand());
            m_NamedPlaneCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnNamedPlaneCommand());
            m_DynamicPlaneCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnDynamicPlaneCommand());
            m_PlaneNameGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPlaneNameGotFocusCommand());
            m_PlaneNameLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPlaneNameLostFocusCommand());
            m_ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
            m_ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
            // The one parameterised command: its string argument goes to
            // OnEnumDefineSelectMethodAsCommand, which turns it into a SelectMethod.
            m_EnumDefineSelectMethodAsCommand = new ManagedUI.DelegateCommand<string>(value => OnEnumDefineSelectMethodAsCommand(value));
            // The constructor leaves these as new instances and copies no values from the native
            // manager.
            m_Preview = new EditableBoolViewModel();
            m_SplitSolid = new EditableBoolViewModel();
            m_MakeAssociative = new EditableBoolViewModel();
            m_Name = new EditableStringViewModel();
            m_PlaneName = new EditableStringViewModel();
            m_DoNotCreateModelHistory = new EditableBoolViewModel();
            // The host fills the target bodies.
            AssignSolidEntityReferences(ref m_SolidEntityReferences, null);
            // Twenty-four registrations, one per command and value property, in declaration order;
            // in amlx they run after the three from DialogViewModelBase7, so teardown goes OK,
            // Cancel, Help, then PreviewCommand on through SolidEntityReferences.
            RegisterPropertyDestroyer(DestroyPreviewCommandProperty);
            RegisterPropertyDestroyer(DestroyOKNewCommandProperty);
            RegisterPropertyDestroyer(DestroyOKRegenCommandProperty);
            RegisterPropertyDestroyer(DestroyRemoveTargetBodyCommandProperty);
            RegisterPropertyDestroyer(DestroyReverseTargetBodyCommandProperty);
            RegisterPropertyDestroyer(DestroyReverseAllCommandProperty);
            RegisterPropertyDestroyer(DestroyAddSelectionCommandProperty);
            RegisterPropertyDestroyer(DestroyReselectAllCommandProperty);
            RegisterPropertyDestroyer(DestroyPlaneByLineCommandProperty);
            RegisterPropertyDestroyer(DestroyPlaneByEntitiesCommandProperty);
            RegisterPropertyDestroyer(DestroyNamedPlaneCommandProperty);
            RegisterPropertyDestroyer(DestroyDynamicPlaneCommandProperty);
            RegisterPropertyDestroyer(DestroyPlaneNameGotFocusCommandProperty);
            RegisterPropertyDestroyer(DestroyPlaneNameLostFocusCommandProperty);
            RegisterPropertyDestroyer(DestroyListGotFocusCommandProperty);
            RegisterPropertyDestroyer(DestroyListLostFocusCommandProperty);
            RegisterPropertyDestroyer(DestroyEnumDefineSelectMethodAsCommandProperty);
            RegisterPropertyDestroyer(DestroyPreviewProperty);
            RegisterPropertyDestroyer(DestroySplitSolidProperty);
            RegisterPropertyDestroyer(DestroyMakeAssociativeProperty);
            RegisterPropertyDestroyer(DestroyNameProperty);
            RegisterPropertyDestroyer(DestroyPlaneNameProperty);
            RegisterPropertyDestroyer(DestroyDoNotCreateModelHistoryProperty);
            RegisterPropertyDestroyer(DestroySolidEntityReferencesProperty);
        }

        [DisplayName("PreviewCommand")]
        public ICommand PreviewCommand { get { return m_PreviewCommand; } }
        /// <summary>
        /// Same pattern as the DialogViewModelBase7 destroyers: set the flag, clear, notify, then
        /// dispose the old command if it is IDisposable.
        /// </summary>
        private void DestroyPreviewCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_PreviewCommand;
            m_PreviewCommand = null;
            RaisePropertyChanged("PreviewCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("OKNewCommand")]
        public ICommand OKNewCommand { get { return m_OKNewCommand; } }
        private void DestroyOKNewCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_OKNewCommand;
            m_OKNewCommand = null;
            RaisePropertyChanged("OKNewCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("OKRegenCommand")]
        public ICommand OKRegenCommand { get { return m_OKRegenCommand; } }
        /// <summary>
        /// Same steps for OKRegenCommand.
        /// </summary>
        private void DestroyOKRegenCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_OKRegenCommand;
            m_OKRegenCommand = null;
            RaisePropertyChanged("OKRegenCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("RemoveTargetBodyCommand")]
        public ICommand RemoveTargetBodyCommand { get { return m_RemoveTargetBodyCommand; } }
        private void DestroyRemoveTargetBodyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_RemoveTargetBodyCommand;
            m_RemoveTargetBodyCommand = null;
            RaisePropertyChanged("RemoveTargetBodyCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("ReverseTargetBodyCommand")]
        public ICommand ReverseTargetBodyCommand { get { return m_ReverseTargetBodyCommand; } }
        /// <summary>
        /// Same steps for ReverseTargetBodyCommand.
        /// </summary>
        private void DestroyReverseTargetBodyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_ReverseTargetBodyCommand;
            m_ReverseTargetBodyCommand = null;
            RaisePropertyChanged("ReverseTargetBodyCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("ReverseAllCommand")]
        public ICommand ReverseAllCommand { get { return m_ReverseAllCommand; } }
        private void DestroyReverseAllCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_ReverseAllCommand;
            m_ReverseAllCommand = null;
            RaisePropertyChanged("ReverseAllCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("AddSelectionCommand")]
        public ICommand AddSelectionCommand { get { return m_AddSelectionCommand; } }
        /// <summary>
        /// Same steps for AddSelectionCommand.
        /// </summary>
        private void DestroyAddSelectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_AddSelectionCommand;
            m_AddSelectionCommand = null;
            RaisePropertyChanged("AddSelectionCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("ReselectAllCommand")]
        public ICommand ReselectAllCommand { get { return m_ReselectAllCommand; } }
        private void DestroyReselectAllCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_ReselectAllCommand;
            m_ReselectAllCommand = null;
            RaisePropertyChanged("ReselectAllCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("PlaneByLineCommand")]
        public ICommand PlaneByLineCommand { get { return m_PlaneByLineCommand; } }
        /// <summary>
        /// Same steps for PlaneByLineCommand.
        /// </summary>
        private void DestroyPlaneByLineCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_PlaneByLineCommand;
            m_PlaneByLineCommand = null;
            RaisePropertyChanged("PlaneByLineCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("PlaneByEntitiesCommand")]
        public ICommand PlaneByEntitiesCommand { get { return m_PlaneByEntitiesCommand; } }
        private void DestroyPlaneByEntitiesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_PlaneByEntitiesCommand;
            m_PlaneByEntitiesCommand = null;
            RaisePropertyChanged("PlaneByEntitiesCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("NamedPlaneCommand")]
        public ICommand NamedPlaneCommand { get { return m_NamedPlaneCommand; } }
        /// <summary>
        /// Same steps for NamedPlaneCommand.
        /// </summary>
        private void DestroyNamedPlaneCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_NamedPlaneCommand;
            m_NamedPlaneCommand = null;
            RaisePropertyChanged("NamedPlaneCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("DynamicPlaneCommand")]
        public ICommand DynamicPlaneCommand { get { return m_DynamicPlaneCommand; } }
        private void DestroyDynamicPlaneCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_DynamicPlaneCommand;
            m_DynamicPlaneCommand = null;
            RaisePropertyChanged("DynamicPlaneCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("PlaneNameGotFocusCommand")]
        public ICommand PlaneNameGotFocusCommand { get { return m_PlaneNameGotFocusCommand; } }
        /// <summary>
        /// Same steps for PlaneNameGotFocusCommand.
        /// </summary>
        private void DestroyPlaneNameGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_PlaneNameGotFocusCommand;
            m_PlaneNameGotFocusCommand = null;
            RaisePropertyChanged("PlaneNameGotFocusCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("PlaneNameLostFocusCommand")]
        public ICommand PlaneNameLostFocusCommand { get { return m_PlaneNameLostFocusCommand; } }
        private void DestroyPlaneNameLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_PlaneNameLostFocusCommand;
            m_PlaneNameLostFocusCommand = null;
            RaisePropertyChanged("PlaneNameLostFocusCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("ListGotFocusCommand")]
        public ICommand ListGotFocusCommand { get { return m_ListGotFocusCommand; } }
        /// <summary>
        /// Same steps for ListGotFocusCommand.
        /// </summary>
        private void DestroyListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_ListGotFocusCommand;
            m_ListGotFocusCommand = null;
            RaisePropertyChanged("ListGotFocusCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("ListLostFocusCommand")]
        public ICommand ListLostFocusCommand { get { return m_ListLostFocusCommand; } }
        private void DestroyListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_ListLostFocusCommand;
            m_ListLostFocusCommand = null;
            RaisePropertyChanged("ListLostFocusCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("EnumDefineSelectMethodAsCommand")]
        public ICommand EnumDefineSelectMethodAsCommand { get { return m_EnumDefineSelectMethodAsCommand; } }
        /// <summary>
        /// Last command destroyer; the command it clears is a DelegateCommand&lt;string&gt;,
        /// disposed only if that type implements IDisposable.
        /// </summary>
        private void DestroyEnumDefineSelectMethodAsCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand old = m_EnumDefineSelectMethodAsCommand;
            m_EnumDefineSelectMethodAsCommand = null;
            RaisePropertyChanged("EnumDefineSelectMethodAsCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("Preview")]
        public EditableBoolViewModel Preview { get { return m_Preview; } }
        /// <summary>
        /// The value destroyers follow the same steps; the old EditableBoolViewModel is disposed
        /// only if it implements IDisposable.
        /// </summary>
        private void DestroyPreviewProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel old = m_Preview;
            m_Preview = null;
            RaisePropertyChanged("Preview");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("SplitSolid")]
        public EditableBoolViewModel SplitSolid { get { return m_SplitSolid; } }
        private void DestroySplitSolidProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel old = m_SplitSolid;
            m_SplitSolid = null;
            RaisePropertyChanged("SplitSolid");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("MakeAssociative")]
        public EditableBoolViewModel MakeAssociative { get { return m_MakeAssociative; } }
        private void DestroyMakeAssociativeProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel old = m_MakeAssociative;
            m_MakeAssociative = null;
            RaisePropertyChanged("MakeAssociative");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("Name")]
        public EditableStringViewModel Name { get { return m_Name; } }
        /// <summary>
        /// Clears Name; the notice carries "Name", the same text as the DisplayName on the
        /// property.
        /// </summary>
        private void DestroyNameProperty()
        {
            m_InPropertyDestroyer = true;
            EditableStringViewModel old = m_Name;
            m_Name = null;
            RaisePropertyChanged("Name");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("PlaneName")]
        public EditableStringViewModel PlaneName { get { return m_PlaneName; } }
        private void DestroyPlaneNameProperty()
        {
            m_InPropertyDestroyer = true;
            EditableStringViewModel old = m_PlaneName;
            m_PlaneName = null;
            RaisePropertyChanged("PlaneName");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        [DisplayName("DoNotCreateModelHistory")]
        public EditableBoolViewModel DoNotCreateModelHistory { get { return m_DoNotCreateModelHistory; } }
        /// <summary>
        /// Same steps for DoNotCreateModelHistory, the last of the editable values.
        /// </summary>
        private void DestroyDoNotCreateModelHistoryProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel old = m_DoNotCreateModelHistory;
            m_DoNotCreateModelHistory = null;
            RaisePropertyChanged("DoNotCreateModelHistory");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Carries no DisplayName, unlike the other properties; its destroyer still raises
        /// "SolidEntityReferences".
        /// </summary>
        public SolidEntityReferenceViewModelCollection SolidEntityReferences { get { return m_SolidEntityReferences; } }
        /// <summary>
        /// Registered last, so it is the final destroyer to run; the collection built in the
        /// constructor is disposed only if it implements IDisposable.
        /// </summary>
        private void DestroySolidEntityReferencesProperty()
        {
            m_InPropertyDestroyer = true;
            SolidEntityReferenceViewModelCollection old = m_SolidEntityReferences;
            m_SolidEntityReferences = null;
            RaisePropertyChanged("SolidEntityReferences");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Parses the string and assigns through DefineSelectMethodAs so the change notice is
        /// raised. Enum.Parse here is case-sensitive and accepts names or numbers: "NamedPlane"
        /// gives 3 and "2" gives DynamicPlane, while "7" also parses, to an undefined value 7. A
        /// null argument throws ArgumentNullException and an unknown name throws ArgumentException,
        /// leaving the property unchanged.
        /// </summary>
        private void OnEnumDefineSelectMethodAsCommand(string value)
        {
            // SelectMethod.Line.GetType() is the SelectMethod type, so this parses the same as
            // with typeof(SelectMethod).
            DefineSelectMethodAs = (SelectMethod)Enum.Parse(SelectMethod.Line.GetType(), value);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Same flag-then-base pattern as DialogViewModelBase7, whose override in turn reaches
        /// NativeViewModelBase13 and its destroyer run.
        /// </summary>
        [ HandleProcessCorruptedStateExceptions ]
        protected override void Dispose ( [MarshalAs(UnmanagedType.U1)] bool disposing )
        {
            if ( disposing )
            {
                try
                {
                    if ( !m_IsDisposed )
                    {
                        m_IsDisposed = true;    
                    }
                }
                finally
                {
                    base.Dispose ( true ) ;
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose ( false ) ;
                }
            }
        }

        /// <summary>
        /// Values 0 to 3; with no initialiser, m_DefineSelectMethodAs starts at Line, the zero
        /// value.
        /// </summary>
        public enum SelectMethod
        {
            Line = 0,
            Entities = 1,
            DynamicPlane = 2,
            NamedPlane = 3,
        }

        private SelectMethod m_DefineSelectMethodAs;

        public SelectMethod DefineSelectMethodAs
        {
            get { return m_DefineSelectMethodAs; }
            // Raises DefineSelectMethodAs on every set, even when the new value equals the old
            // one.
            set
            {
                m_DefineSelectMethodAs = value;
                RaisePropertyChanged("DefineSelectMethodAs");
            }
        }
    }

}

/// <summary>
/// Holder wrapper with the same layout and lifetime scheme as NativeModelHandle7 but no accessor
/// for the wrapped pointer; NativeViewModelBase13 creates one around null and disposes it before
/// the model holder.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]

public sealed unsafe class ModelObserverHandle14: IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe ModelObserverHandle14(void* p)
    {
        // The holder comes from the same NewHolder call as the model handle, typed here as
        // NativeBlock16_33.
        this.pPtr = (NativeLayouts.NativeBlock16_33*)Module1.NewHolder(p);
    }

    private NativeLayouts.NativeBlock16_33* pPtr;
    
    /// <summary>
    /// Passes the holder to Module1.agfx; KeepAlive holds this object until that call returns.
    /// </summary>
    public void reset()
    {
        Module1.agfx(pPtr);
        
        GC.KeepAlive(this);
    }
    /// <summary>
    /// Disposing true goes to Module1.amlu and false to Module1.amlt; the base view model reaches
    /// it through Dispose(), so with disposing true.
    /// </summary>
    [ HandleProcessCorruptedStateExceptions ]
    protected void Dispose ( [MarshalAs(UnmanagedType.U1)] bool disposing )
    {
        if ( disposing )
        {
            try
            {
                Module1.amlu ( pPtr ) ;
            }
            finally
            {
            }
        }
        else
        {
            Module1.amlt ( pPtr ) ;
        }
    }
    /// <summary>
    /// Same order as NativeModelHandle7.Dispose: disposing path, SuppressFinalize, then KeepAlive.
    /// </summary>
    public void Dispose ()
    {
        Dispose ( true ) ;
        GC.SuppressFinalize ( this ) ;
        GC.KeepAlive ( this ) ;
    }
}
