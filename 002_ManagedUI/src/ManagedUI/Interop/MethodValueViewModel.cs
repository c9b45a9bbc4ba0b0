/*
 * Bindable view model for a native editable FeaturesFindMethod value, built like the OperationType
 * pair: FeaturesFindMethodValueBase, on top of NativeViewModelBase15, keeps the selected
 * FeaturesFindMethod, standard and recent value lists, commands and flags, and owns two
 * NativeValuesWrapper holders. FeaturesFindMethodValue adds a string assign command and turns
 * native value items into enum entries. Disposal goes down the chain: the derived class marks
 * itself, the base releases each holder's values through Module1.ReleaseFindMethodFeatures and
 * resets it, NativeViewModelBase15 runs its property destroyers and disposes its own holders, and
 * the two value holders are disposed last.
 */
namespace ManagedUI.Interop
{
    using JalnoNor.ViewModels;
    using NativeLayouts;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    /// <summary>
    /// Destroyers registered by a subclass run inside NativeViewModelBase15's dispose, after this
    /// class has released its native values.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class FeaturesFindMethodValueBase : NativeViewModelBase15, IDisposable
    {
        /// <summary>
        /// Guards releaseNativeReferences; independent of the same-named flags in the derived and
        /// base classes.
        /// </summary>
        bool m_IsDisposed;

        ICommand m_EnterKeyCommand;
        ICommand m_DeleteCommand;
        SolidsAddHistoryManagerViewModel.FeaturesFindMethod m_Value;
        System.Collections.ObjectModel.ObservableCollection<SolidsAddHistoryManagerViewModel.FeaturesFindMethod> toStandardValues;
        System.Collections.ObjectModel.ObservableCollection<SolidsAddHistoryManagerViewModel.FeaturesFindMethod> toRecentValues;

        /// <summary>
        /// Both start around a null pointer; they are released and reset in releaseNativeReferences
        /// and disposed at the end of Dispose.
        /// </summary>
        readonly global::NativeValuesWrapper m_spStandardValuesObserver;
        readonly global::NativeValuesWrapper m_spRecentValuesObserver;

        protected unsafe FeaturesFindMethodValueBase(global::ISolidsAddHistoryManager.IEditableFeaturesFindMethod* pNativeModel)
            : base(pNativeModel)
        {
            m_spStandardValuesObserver = new global::NativeValuesWrapper(null);
            m_spRecentValuesObserver = new global::NativeValuesWrapper(null);
        }

        protected abstract unsafe void AddCollectionValue(
            System.Collections.ObjectModel.ObservableCollection<SolidsAddHistoryManagerViewModel.FeaturesFindMethod> collection,
            NativeFindMethod* spValue);

        protected abstract unsafe void RemoveCollectionValue(
            System.Collections.ObjectModel.ObservableCollection<SolidsAddHistoryManagerViewModel.FeaturesFindMethod> collection,
            NativeFindMethod* spValue);

        /// <summary>
        /// Standard values are released and reset before recent ones; each holder's pointer is read
        /// before its reset.
        /// </summary>
        unsafe void releaseNativeReferences()
        {
            if (m_IsDisposed) return;
            global::Module1.ReleaseFindMethodFeatures(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();

            global::Module1.ReleaseFindMethodFeatures(m_spRecentValuesObserver.op_MemberSelection());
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
        /// Field nulled and PropertyChanged raised first, then the old command disposed as the
        /// using block ends.
        /// </summary>
        void DestroyEnterKeyCommandProperty()
        {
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
        /// Virtual; FeaturesFindMethodValue overrides it with its own storage, so m_Value is read
        /// and written only through this implementation.
        /// </summary>
        [Category("EditableValue")]
        public virtual SolidsAddHistoryManagerViewModel.FeaturesFindMethod Value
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
        /// Plain auto-properties: setting them raises no PropertyChanged.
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

        [Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<SolidsAddHistoryManagerViewModel.FeaturesFindMethod> StandardValues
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
        public System.Collections.ObjectModel.ObservableCollection<SolidsAddHistoryManagerViewModel.FeaturesFindMethod> RecentValues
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
        /// Shows the enum name in braces, for example {Fillets} for FeaturesFindMethod.Fillets.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                var s = ((SolidsAddHistoryManagerViewModel.FeaturesFindMethod)Value).ToString();

                return "{" + s + "}";
            }
        }

        /// <summary>
        /// Release, then base dispose, then the recent and standard holders, each in its own
        /// finally; with disposing false only the base is called, and NativeViewModelBase15 does
        /// nothing on that path.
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
    /// Concrete FeaturesFindMethod value with a string assign command, its own Value storage and an
    /// int reading of native value items.
    /// </summary>
    public class FeaturesFindMethodValue : FeaturesFindMethodValueBase
    {
        bool m_IsDisposed;

        ICommand m_AssignValueCommand;

        public unsafe FeaturesFindMethodValue(global::ISolidsAddHistoryManager.IEditableFeaturesFindMethod* pNativeModel)
            : base(pNativeModel)
        {
            // RegisterPropertyDestroyer skips duplicates, so this destroyer is listed once; it
            // runs when NativeViewModelBase15 disposes.
            m_AssignValueCommand = new ManagedUI.DelegateCommand<string>(value => OnAssignValueCommand(value));
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }

        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
        }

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
        /// Auto-implemented, so Value on this type bypasses the base class's m_Value.
        /// </summary>
        public override JalnoNor.ViewModels.SolidsAddHistoryManagerViewModel.FeaturesFindMethod Value
        {
            get;
            set;
        }

        /// <summary>
        /// "Fillets" parses to FeaturesFindMethod.Fillets; an unknown or wrongly cased name throws,
        /// and Value keeps its old value.
        /// </summary>
        void OnAssignValueCommand(string value)
        {
            Value = (SolidsAddHistoryManagerViewModel.FeaturesFindMethod)Enum.Parse(
                SolidsAddHistoryManagerViewModel.FeaturesFindMethod.Fillets.GetType(),
                value);
        }

        /// <summary>
        /// On the disposing false path the call reaches NativeViewModelBase15, whose Dispose(false)
        /// does nothing.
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
        /// The int read from the item is cast without checking that the enum defines it.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsAddHistoryManagerViewModel.FeaturesFindMethod> collection, NativeFindMethod* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((SolidsAddHistoryManagerViewModel.FeaturesFindMethod)(*(int*)spValue));
        }

        /// <summary>
        /// Removes only the first matching entry; a missing entry is ignored.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsAddHistoryManagerViewModel.FeaturesFindMethod> collection, NativeFindMethod* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((SolidsAddHistoryManagerViewModel.FeaturesFindMethod)(*(int*)spValue));
        }
    }
}
