/*
 * Wraps a native editable operation-type value as a bindable view model. OperationTypeValueBase
 * holds the selected OperationType, lists of standard and recent values, commands and state flags,
 * and owns two native observer holders; OperationTypeValue adds a command that parses a string
 * into the enum and turns native value items into list entries. NativeViewModelBase15 supplies
 * lock-guarded PropertyChanged and ErrorsChanged events, a list of property destroyers run on
 * dispose, and a native model holder. NativeModelWrapper and NativeObserverWrapper each own one
 * native holder, which Dispose frees, or the finalizer frees if Dispose never ran. Each Dispose
 * override does its own step before calling its base.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    using JalnoNor.ViewModels;
    using NativeLayouts;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    /// <summary>
    /// Base for an editable OperationType value; a subclass supplies how native value items map to
    /// enum entries in the standard and recent lists.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class OperationTypeValueBase : EditableOperationViewModelBase2, IDisposable
    {
        /// <summary>
        /// Set once releaseNativeReferences has run; later calls return at once, so each observer's
        /// values are released at most once through that method.
        /// </summary>
        bool m_IsDisposed;

        ICommand m_EnterKeyCommand;
        ICommand m_DeleteCommand;
        /// <summary>
        /// Backing store for this class's own Value accessors only; a subclass that overrides
        /// Value, as OperationTypeValue does, keeps its value in its own field instead.
        /// </summary>
        SolidsAddHistoryManagerViewModel.OperationType m_Value;
        System.Collections.ObjectModel.ObservableCollection<SolidsAddHistoryManagerViewModel.OperationType> toStandardValues;
        System.Collections.ObjectModel.ObservableCollection<SolidsAddHistoryManagerViewModel.OperationType> toRecentValues;

        /// <summary>
        /// Holders for the standard and recent value observers; both are released and reset in
        /// releaseNativeReferences and disposed last in Dispose.
        /// </summary>
        readonly global::ValuesObserver m_spStandardValuesObserver;
        readonly global::ValuesObserver m_spRecentValuesObserver;

        /// <summary>
        /// Passes the native model to the base class and creates both observer holders around a
        /// null pointer.
        /// </summary>
        protected unsafe OperationTypeValueBase(global::ISolidsAddHistoryManager.IEditableOperationType* pNativeModel)
            : base(pNativeModel)
        {
            m_spStandardValuesObserver = new global::ValuesObserver(null);
            m_spRecentValuesObserver = new global::ValuesObserver(null);
        }

        /// <summary>
        /// Each subclass turns a native value item into an enum entry and adds it to, or removes it
        /// from, the given list.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(
            System.Collections.ObjectModel.ObservableCollection<SolidsAddHistoryManagerViewModel.OperationType> collection,
            NativeValue2* spValue);

        protected abstract unsafe void RemoveCollectionValue(
            System.Collections.ObjectModel.ObservableCollection<SolidsAddHistoryManagerViewModel.OperationType> collection,
            NativeValue2* spValue);

        /// <summary>
        /// Passes each observer's current pointer to Module1.ReleaseOperationValues and then resets
        /// that holder, standard before recent; the pointer is read before reset is called on its
        /// holder.
        /// </summary>
        unsafe void releaseNativeReferences()
        {
            if (m_IsDisposed)
            {
                return;
            }

            global::Module1.ReleaseOperationValues(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();

            global::Module1.ReleaseOperationValues(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();

            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        [DisplayName("EnterKeyCommand")]
        [Category("EditableValue")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
        }

        /// <summary>
        /// Clears the command and raises PropertyChanged while the using block still holds the old
        /// object, which is disposed only when the block ends; a command that is not IDisposable
        /// yields null, and the block then disposes nothing.
        /// </summary>
        void DestroyEnterKeyCommandProperty()
        {
            // Set before the change notification goes out, so code that reads the flag during that
            // notification sees teardown in progress; it is not cleared here.
            m_InPropertyDestroyer = true;
            using (var disposableCommand = m_EnterKeyCommand as System.IDisposable)
            {
                m_EnterKeyCommand = null;
                RaisePropertyChanged("EnterKeyCommand");
            }
        }

        [Category("EditableValue")]
        [DisplayName("DeleteCommand")]
        public ICommand DeleteCommand
        {
            get
            {
                return m_DeleteCommand;
            }
        }

        /// <summary>
        /// Virtual so a subclass can keep the value itself; DebuggerDisplay reads through this
        /// property and therefore shows the overriding value.
        /// </summary>
        [Category("EditableValue")]
        public virtual SolidsAddHistoryManagerViewModel.OperationType Value
        {
            get
            {
                return m_Value;
            }

            set
            {
                m_Value = value;
            }
        }

        /// <summary>
        /// Plain auto-properties: setting these flags, like Value and the list properties, raises
        /// no PropertyChanged.
        /// </summary>
        [Category("EditableValue")]
        public bool IsEnabled
        {
            get;
            set;
        }

        [Category("EditableValue")]
        public bool IsReadOnly
        {
            get;
            set;
        }

        [Category("EditableValue")]
        public bool IsHardLocked
        {
            get;
            set;
        }

        [Category("EditableValue")]
        public bool IsSoftLocked
        {
            get;
            set;
        }

        [Category("EditableValue")]
        public bool HasSyntaxError
        {
            get;
            set;
        }

        [Category("EditableValue")]
        public bool HasValue
        {
            get;
            set;
        }

        /// <summary>
        /// The setter swaps the list reference without notifying; AddCollectionValue and
        /// RemoveCollectionValue change its contents, which raises the collection's own
        /// CollectionChanged.
        /// </summary>
        [Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<SolidsAddHistoryManagerViewModel.OperationType> StandardValues
        {
            get
            {
                return toStandardValues;
            }

            set
            {
                toStandardValues = value;
            }
        }

        [Category("EditableValue")]
        public bool UseRecentValues
        {
            get;
            set;
        }

        [Category("EditableValue")]
        public bool CanRemoveRecentValues
        {
            get;
            set;
        }

        [Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<SolidsAddHistoryManagerViewModel.OperationType> RecentValues
        {
            get
            {
                return toRecentValues;
            }

            set
            {
                toRecentValues = value;
            }
        }

        /// <summary>
        /// Wraps the enum name in braces, so OperationType.CreateOperation shows as
        /// {CreateOperation}; a number with no named member shows as its digits.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                var s = ((SolidsAddHistoryManagerViewModel.OperationType)Value).ToString();

                return "{" + s + "}";
            }
        }

        /// <summary>
        /// With disposing true, native references are released first, then the base class disposes,
        /// then the recent and then the standard holder; nested finally blocks let each later step
        /// run even if an earlier one throws. With disposing false only the base class is called
        /// and the holders are not touched here.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    releaseNativeReferences();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            m_spRecentValuesObserver.Dispose();
                        }
                        finally
                        {
                            m_spStandardValuesObserver.Dispose();
                        }
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// Concrete OperationType value: adds a string-driven assign command, overrides Value with its
    /// own storage and reads native value items as the enum's integer.
    /// </summary>
    public class OperationTypeValue : OperationTypeValueBase
    {
        /// <summary>
        /// Separate from the base class's flag of the same name; set on the first Dispose(true).
        /// </summary>
        bool m_IsDisposed;

        ICommand m_AssignValueCommand;

        public unsafe OperationTypeValue(global::ISolidsAddHistoryManager.IEditableOperationType* pNativeModel)
            : base(pNativeModel)
        {
            // The command forwards its string argument to OnAssignValueCommand; the destroyer is
            // registered so base teardown can later clear the command.
            m_AssignValueCommand = new ManagedUI.DelegateCommand<string>(value => OnAssignValueCommand(value));
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }

        /// <summary>
        /// Hidden from property grids by Browsable(false); null once the destroyer has run.
        /// </summary>
        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
        }

        /// <summary>
        /// Same teardown order as DestroyEnterKeyCommandProperty: field nulled and change raised
        /// before the old command is disposed.
        /// </summary>
        void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            using (var disposableCommand = m_AssignValueCommand as System.IDisposable)
            {
                m_AssignValueCommand = null;
                RaisePropertyChanged("AssignValueCommand");
            }
        }

        /// <summary>
        /// Auto-implemented, so reads and writes through Value on this type use its own backing
        /// field, not the base class's m_Value.
        /// </summary>
        public override JalnoNor.ViewModels.SolidsAddHistoryManagerViewModel.OperationType Value
        {
            get;
            set;
        }

        /// <summary>
        /// Parses by member name within the enum's type, taken from one of its members:
        /// "CreateOperation" gives OperationType.CreateOperation, a numeric string such as "0"
        /// gives 0 cast to the enum, and null, empty or unknown names make Enum.Parse throw,
        /// leaving Value unchanged. Matching is case-sensitive.
        /// </summary>
        void OnAssignValueCommand(string value)
        {
            Value = (SolidsAddHistoryManagerViewModel.OperationType)Enum.Parse(
                SolidsAddHistoryManagerViewModel.OperationType.CreateOperation.GetType(),
                value);
        }

        /// <summary>
        /// Marks this level disposed and then always reaches the base Dispose through finally; the
        /// finalizer path goes straight to the base.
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
        /// <summary>
        /// Reads the item's first four bytes as an int and casts without a range check, so an
        /// integer with no named member still goes into the list.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsAddHistoryManagerViewModel.OperationType> collection, NativeValue2* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((SolidsAddHistoryManagerViewModel.OperationType)(*(int*)spValue));
        }

        /// <summary>
        /// ObservableCollection.Remove drops only the first equal entry and returns false, ignored
        /// here, when nothing matches.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsAddHistoryManagerViewModel.OperationType> collection, NativeValue2* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((SolidsAddHistoryManagerViewModel.OperationType)(*(int*)spValue));
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase15 : IViewModelBase, IDisposable
    {
        /// <summary>
        /// Property changed on IsInvalid
        /// </summary>
        public static string IsInvalidPropertyName;

        /// <summary>
        /// Error severity
        /// </summary>
        public static string ErrorSeverity;

        /// <summary>
        /// Warning severity
        /// </summary>
        public static string WarningSeverity;

        /// <summary>
        /// Information severity
        /// </summary>
        public static string InformationSeverity;

        /// <summary>
        /// Subscriber lists; the add and remove accessors below replace them under a lock, and the
        /// raisers read each one once.
        /// </summary>
        PropertyChangedEventHandler m_PropertyChanged;
        EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly global::NativeModelWrapper m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// Set by a subclass's destroyer methods while they tear down a command property; nothing
        /// here resets it.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        readonly global::NativeObserverWrapper m_spModelObserver;
        bool m_IsDisposed;
        /// <summary>
        /// Multicast list of teardown callbacks, each added at most once by
        /// RegisterPropertyDestroyer and invoked in registration order on dispose.
        /// </summary>
        Action m_PropertyDestroyer;

        /// <summary>
        /// Wraps the native model pointer in its holder and creates the observer holder around a
        /// null pointer.
        /// </summary>
        public unsafe NativeViewModelBase15(global::ISolidsAddHistoryManager.IEditableFeaturesFindMethod* pNativeModel)
        {
            m_spNativeModel = new global::NativeModelWrapper(pNativeModel);
            m_spModelObserver = new global::NativeObserverWrapper(null);
        }

        /// <summary>
        /// MethodImplOptions.Synchronized locks the instance for each add and remove, so two
        /// concurrent subscriptions can't overwrite each other's combined list.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Takes one volatile snapshot of the list, so the null check and the call see the same
        /// handlers; a handler removed on another thread after the read may still be called once.
        /// </summary>
        protected virtual void raise_PropertyChanged(System.Object value0, PropertyChangedEventArgs value1)
        {
            var eventHandler = System.Threading.Volatile.Read(ref m_PropertyChanged);
            if (null != eventHandler)
            {
                eventHandler.Invoke(value0, value1);
            }
        }

        /// <summary>
        /// Builds fresh event args for the name and raises with this object as sender; subclasses
        /// can override either step.
        /// </summary>
        public virtual void RaisePropertyChanged(System.String propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors
        {
            get;
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Same snapshot-then-invoke pattern as raise_PropertyChanged.
        /// </summary>
        protected virtual void raise_ErrorsChanged(System.Object value0, DataErrorsChangedEventArgs value1)
        {
            var eventHandler = System.Threading.Volatile.Read(ref m_ErrorsChanged);
            if (null != eventHandler)
            {
                eventHandler.Invoke(value0, value1);
            }
        }

        public void RaiseErrorsChanged(System.String propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public bool IsInvalid
        {
            get;
        }

        /// <summary>
        /// Returns the pointer stored in the holder's first slot; GC.KeepAlive keeps this object,
        /// and through it the holder, reachable until the read ends, so the holder's finalizer
        /// can't free it mid-read.
        /// </summary>
        [Browsable(false)]
        public unsafe global::ISolidsAddHistoryManager.IEditableFeaturesFindMethod* RawNativeModel
        {
            get
            {
                try
                {
                    return m_spNativeModel.GetPointer();
                }
                finally
                {
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Skips a destroyer already in the list. Delegate equality compares target and method, so
        /// two calls with DestroyAssignValueCommandProperty of the same object leave one entry; a
        /// null list takes the first destroyer directly.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (null == m_PropertyDestroyer ||
                Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Only disposing true does work: destroyers run first, then the observer holder and then
        /// the model holder are disposed, each in a finally so later steps run even if an earlier
        /// one throws. Disposing false does nothing here.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    releaseNativeReferences();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// GC.SuppressFinalize tells the runtime not to run any finalizer of this object after the
        /// explicit dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clears the field before invoking, so a second dispose finds nothing to run; if one
        /// destroyer throws, those after it in the list are not called.
        /// </summary>
        private void releaseNativeReferences()
        {
            // Runs each registered property destroyer once.
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}

public sealed partial class NativeModelWrapper : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeModelWrapper(void* p)
    {
        this.pPtr = (NativeLayouts.NativeModel*)Module1.NewHolder(p);
    }

    /// <summary>
    /// Owned holder; GetPointer and op_MemberSelection read its first slot, while reset and
    /// FreeHolder act on the holder itself.
    /// </summary>
    unsafe NativeLayouts.NativeModel* pPtr;

    /// <summary>
    /// Dereferences the holder to return the stored pointer; KeepAlive stops the finalizer from
    /// freeing the holder before the read finishes.
    /// </summary>
    public unsafe global::ISolidsAddHistoryManager.IEditableFeaturesFindMethod* GetPointer()
    {
        try
        {
            return *(global::ISolidsAddHistoryManager.IEditableFeaturesFindMethod**)pPtr;
        }
        finally
        {
            GC.KeepAlive(this);
        }
    }

    [SpecialName]
    public unsafe global::ISolidsAddHistoryManager.IEditableFeaturesFindMethod* op_MemberSelection()
    {
        try
        {
            return *(global::ISolidsAddHistoryManager.IEditableFeaturesFindMethod**)pPtr;
        }
        finally
        {
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// pPtr is passed by value, so the field keeps its address after Module1.ResetNativeModel
    /// returns.
    /// </summary>
    public unsafe void reset()
    {
        try
        {
            Module1.ResetNativeModel(pPtr);
        }
        finally
        {
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Both paths call FreeHolder with the field passed by ref, which lets the callee update pPtr
    /// itself.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyNative();
        }
        else
        {
            FinalizeNative();
        }
    }

    /// <summary>
    /// Suppressing finalization after an explicit dispose keeps the finalizer from calling
    /// FreeHolder a second time.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Runs only if Dispose was never called, freeing the holder on the finalizer thread.
    /// </summary>
    ~NativeModelWrapper()
    {
        Dispose(false);
    }

    private unsafe void DestroyNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class NativeObserverWrapper : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeObserverWrapper(void* p)
    {
        this.pPtr = (NativeLayouts.NativeRafter*)Module1.NewHolder(p);
    }

    /// <summary>
    /// Holder for an observer pointer; unlike NativeModelWrapper it offers no read of its slot,
    /// only reset and disposal.
    /// </summary>
    unsafe NativeLayouts.NativeRafter* pPtr;

    /// <summary>
    /// Passes the holder to Module1.ResetNativeRafter by value, so pPtr keeps its address.
    /// </summary>
    public unsafe void reset()
    {
        try
        {
            Module1.ResetNativeRafter(pPtr);
        }
        finally
        {
            GC.KeepAlive(this);
        }
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyNative();
        }
        else
        {
            FinalizeNative();
        }
    }

    /// <summary>
    /// Suppressing finalization keeps the finalizer from freeing the holder again.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Runs only when Dispose was never called.
    /// </summary>
    ~NativeObserverWrapper()
    {
        Dispose(false);
    }

    private unsafe void DestroyNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
