/*
 * Enum-valued view models built on SubTypeEnumModelBase. The abstract EditableSubTypeEnumValue
 * holds the value, its state flags, standard and recent value collections and two commands.
 * AssignableSubTypeEnumValue adds parsing of a string into the enum and fills the collections from
 * native items. Two collection observer handles track the standard and recent values. Disposal
 * first unregisters both from NativeModule and resets them, then runs the base teardown, and only
 * then frees the two handles. The plain properties store their backing fields without raising
 * PropertyChanged, while the destroy methods announce a change after clearing a command field.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    /// <summary>
    /// The nq flag makes the debugger show the DebuggerDisplay text without surrounding quotes.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableSubTypeEnumValue : SubTypeEnumModelBase, IDisposable
    {
        #region Constructor, Destructor

        private bool m_IsDisposed;
        private System.Windows.Input.ICommand m_EnterKeyCommand;
        private System.Windows.Input.ICommand m_DeleteCommand;
        /// <summary>
        /// Observes the native standard values; its pointer is read during UnregisterObservers, so
        /// the handle must still be open at that point.
        /// </summary>
        private readonly global::CollectionValuesObserverHandle m_spStandardValuesObserver;
        private readonly global::CollectionValuesObserverHandle m_spRecentValuesObserver;

        #region PrivateSlots

        /// <summary>
        /// Each observer's pointer is read from its holder and passed to UnregisterObserver before
        /// that handle is reset; reading it after reset would depend on whatever the native reset
        /// left in the holder.
        /// </summary>
        private unsafe void UnregisterObservers()
        {
            global::NativeModule.UnregisterObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();

            global::NativeModule.UnregisterObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();

            // This flag is private to this class, separate from the fields of the same name in the
            // base and in AssignableSubTypeEnumValue.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Each step sits in the finally of the one before, so a throw while unregistering still
        /// lets the base teardown and both handle disposals run. An exception from a later step
        /// replaces an earlier one.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    UnregisterObservers();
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
                // The finalizer path touches no observers; the handles' own finalizers free their
                // holders.
                base.Dispose(false);
            }
        }

        #endregion

        #endregion

        #region Methods

        #region ProtectedMethods

        /// <summary>
        /// Implementations read the enum value from the native item at spValue and add it to
        /// collection.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<JalnoNor.ViewModels.SolidsHoleOperationViewModel.SubTypeEnum> collection, NativeLayouts.NativeIteratorRef* spValue);

        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<JalnoNor.ViewModels.SolidsHoleOperationViewModel.SubTypeEnum> collection, NativeLayouts.NativeIteratorRef* spValue);

        #endregion

        #endregion

        #region Properties

        #region PublicProperties

        #region Public Commands

        #region EnterKeyCommand

        [CategoryAttribute("EditableValue")]
        [DisplayNameAttribute("EnterKeyCommand")]
        public System.Windows.Input.ICommand EnterKeyCommand => m_EnterKeyCommand;

        /// <summary>
        /// Sets m_InPropertyDestroyer, clears the field and raises PropertyChanged before disposing
        /// the old command. A listener reading EnterKeyCommand during the notification therefore
        /// gets null rather than a disposed command.
        /// </summary>
        void DestroyEnterKeyCommandProperty()
        {
            m_InPropertyDestroyer = true;

            System.Windows.Input.ICommand oldValue = m_EnterKeyCommand;
            m_EnterKeyCommand = null; RaisePropertyChanged("EnterKeyCommand");
            if (oldValue is IDisposable) { (oldValue as IDisposable).Dispose(); };

            GC.KeepAlive(this);
        }

        #endregion

        #region DeleteCommand

        [DisplayNameAttribute("DeleteCommand")]
        [CategoryAttribute("EditableValue")]
        public System.Windows.Input.ICommand DeleteCommand => m_DeleteCommand;

        #endregion

        #endregion

        #region Public Properties

        /// <summary>
        /// Backing field for the base Value. AssignableSubTypeEnumValue overrides Value with an
        /// auto-property, so for that type this field is bypassed and stays at its default.
        /// </summary>
        private JalnoNor.ViewModels.SolidsHoleOperationViewModel.SubTypeEnum m_Value;

        [CategoryAttribute("EditableValue")]
        public virtual JalnoNor.ViewModels.SolidsHoleOperationViewModel.SubTypeEnum Value
        {
            get
            {
                return m_Value;
            }

            // Stores the value with no change notification and no check that it names a defined
            // enum member.
            set
            {
                m_Value = value;
            }
        }

        private bool m_IsEnabled;

        [CategoryAttribute("EditableValue")]
        public bool IsEnabled
        {
            get
            {
                return m_IsEnabled;
            }

            set
            {
                m_IsEnabled = value;
            }
        }

        private bool m_IsReadOnly;

        [CategoryAttribute("EditableValue")]
        public bool IsReadOnly
        {
            get
            {
                return m_IsReadOnly;
            }

            set
            {
                m_IsReadOnly = value;
            }
        }

        private bool m_IsHardLocked;

        [CategoryAttribute("EditableValue")]
        public bool IsHardLocked
        {
            get
            {
                return m_IsHardLocked;
            }

            set
            {
                m_IsHardLocked = value;
            }
        }

        private bool m_IsSoftLocked;

        [CategoryAttribute("EditableValue")]
        public bool IsSoftLocked
        {
            get
            {
                return m_IsSoftLocked;
            }

            set
            {
                m_IsSoftLocked = value;
            }
        }

        private bool m_HasSyntaxError;

        [CategoryAttribute("EditableValue")]
        public bool HasSyntaxError
        {
            get
            {
                return m_HasSyntaxError;
            }

            set
            {
                m_HasSyntaxError = value;
            }
        }

        private bool m_HasValue;

        [CategoryAttribute("EditableValue")]
        public bool HasValue
        {
            get
            {
                return m_HasValue;
            }

            set
            {
                m_HasValue = value;
            }
        }

        /// <summary>
        /// The setter swaps the whole collection instance; item changes inside it raise
        /// CollectionChanged, but replacing it raises nothing.
        /// </summary>
        private ObservableCollection<JalnoNor.ViewModels.SolidsHoleOperationViewModel.SubTypeEnum> m_StandardValues;

        [CategoryAttribute("EditableValue")]
        public ObservableCollection<JalnoNor.ViewModels.SolidsHoleOperationViewModel.SubTypeEnum> StandardValues
        {
            get
            {
                return m_StandardValues;
            }

            set
            {
                m_StandardValues = value;
            }
        }

        private bool m_UseRecentValues;

        [CategoryAttribute("EditableValue")]
        public bool UseRecentValues
        {
            get
            {
                return m_UseRecentValues;
            }

            set
            {
                m_UseRecentValues = value;
            }
        }

        private bool m_CanRemoveRecentValues;

        [CategoryAttribute("EditableValue")]
        public bool CanRemoveRecentValues
        {
            get
            {
                return m_CanRemoveRecentValues;
            }

            set
            {
                m_CanRemoveRecentValues = value;
            }
        }

        /// <summary>
        /// Same swap rule as StandardValues: replacing the instance raises no notification.
        /// </summary>
        private ObservableCollection<JalnoNor.ViewModels.SolidsHoleOperationViewModel.SubTypeEnum> m_RecentValues;

        [CategoryAttribute("EditableValue")]
        public ObservableCollection<JalnoNor.ViewModels.SolidsHoleOperationViewModel.SubTypeEnum> RecentValues
        {
            get
            {
                return m_RecentValues;
            }

            set
            {
                m_RecentValues = value;
            }
        }

        #endregion

        #region ProtectedProperties

        /// <summary>
        /// The outer braces are escaped, so the text is the enum value wrapped in braces; for
        /// example, a value of 7 that names no member shows as {7}.
        /// </summary>
        protected virtual string DebuggerDisplay => $"{{{Value.ToString()}}}";

        #endregion

        #endregion

        #endregion
    };

    public partial class AssignableSubTypeEnumValue : EditableSubTypeEnumValue
    {
        #region Constructor, Destructor

        private bool m_IsDisposed;
        private System.Windows.Input.ICommand m_AssignValueCommand;

        /// <summary>
        /// Marks this level disposed, then in the finally always hands on to the base disposal,
        /// which unregisters the observers and frees the handles.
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

        #endregion

        #region Properties

        #region AssignValueCommand

        [Browsable(false)]
        [DisplayNameAttribute("AssignValueCommand")]
        public System.Windows.Input.ICommand AssignValueCommand => m_AssignValueCommand;

        /// <summary>
        /// Same pattern as DestroyEnterKeyCommandProperty: set the flag, clear and announce the
        /// field, then dispose the old command if it implements IDisposable.
        /// </summary>
        void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;

            System.Windows.Input.ICommand oldValue = m_AssignValueCommand;
            m_AssignValueCommand = null; RaisePropertyChanged("AssignValueCommand");
            if (oldValue is IDisposable) { (oldValue as IDisposable).Dispose(); };

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Enum.Parse accepts a member name or a number, case-sensitively. An unknown name throws
        /// ArgumentException and null throws ArgumentNullException, while a numeric string such as
        /// "42" parses even if 42 names no member. The result goes through the overridden Value
        /// setter.
        /// </summary>
        void OnAssignValueCommand(string value)
        {
            Value = (JalnoNor.ViewModels.SolidsHoleOperationViewModel.SubTypeEnum)Enum.Parse(typeof(JalnoNor.ViewModels.SolidsHoleOperationViewModel.SubTypeEnum), value);
            GC.KeepAlive(this);
        }

        #endregion

        /// <summary>
        /// Auto-property override: reads and writes here use their own storage and bypass the base
        /// m_Value field and its accessors.
        /// </summary>
        public override JalnoNor.ViewModels.SolidsHoleOperationViewModel.SubTypeEnum Value { get; set; }

        #endregion
        /// <summary>
        /// Add appends even if the value is already present, so duplicates can build up in the
        /// collection.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsHoleOperationViewModel.SubTypeEnum> collection, NativeLayouts.NativeIteratorRef* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((JalnoNor.ViewModels.SolidsHoleOperationViewModel.SubTypeEnum)(*(int*)spValue));
        }

        /// <summary>
        /// Remove takes out only the first equal entry and its bool result is ignored, so a value
        /// that is absent leaves the collection unchanged.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsHoleOperationViewModel.SubTypeEnum> collection, NativeLayouts.NativeIteratorRef* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((JalnoNor.ViewModels.SolidsHoleOperationViewModel.SubTypeEnum)(*(int*)spValue));
        }
    }
}
