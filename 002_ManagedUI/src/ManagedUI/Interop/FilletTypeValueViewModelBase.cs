/*
 * Abstract base for editing one FilletTypeEnum value alongside standard and recent value lists,
 * built on NativeViewModelBase2. Two FilletTypeValuesObserver wrappers hold the native observers
 * for those lists. Derived classes turn native items into enum entries through AddCollectionValue
 * and RemoveCollectionValue. Disposal follows a fixed order: native observers are released, then
 * the base tears down, then the observer wrappers free their holders. Each step sits in a finally,
 * so later steps run even if an earlier one throws.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using FilletTypeEnum = global::JalnoNor.ViewModels.SolidsHoleCustomSegmentViewModel.FilletTypeEnum;

    /// <summary>
    /// The debugger shows the DebuggerDisplay text without quotes; for example, a value named X
    /// appears as {X}.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class FilletTypeValueViewModelBase : NativeViewModelBase2, IDisposable
    {
        private bool m_IsDisposed;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        private FilletTypeEnum m_Value;
        private ObservableCollection<FilletTypeEnum> m_StandardValues;
        private ObservableCollection<FilletTypeEnum> m_RecentValues;
        /// <summary>
        /// Readonly observer wrappers: ReleaseObservers releases their inner objects, and
        /// Dispose(true) later frees their holders.
        /// </summary>
        private readonly FilletTypeValuesObserver m_spStandardValuesObserver;
        private readonly FilletTypeValuesObserver m_spRecentValuesObserver;

        [Category("EditableValue"), DisplayName("DeleteCommand")]
        public ICommand DeleteCommand
        {
            get
            {
                return this.m_DeleteCommand;
            }
        }

        /// <summary>
        /// Cleared to null by DestroyEnterKeyCommandProperty during teardown.
        /// </summary>
        [Category("EditableValue"), DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return this.m_EnterKeyCommand;
            }
        }

        [Category("EditableValue")]
        public bool CanRemoveRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        /// <summary>
        /// The setter assigns without raising PropertyChanged, so bound views are not told about a
        /// replaced collection.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<FilletTypeEnum> RecentValues
        {
            get
            {
                return this.m_RecentValues;
            }
            set
            {
                this.m_RecentValues = value;
            }
        }

        /// <summary>
        /// Virtual so derived classes can supply their own storage; an override that does so
        /// bypasses m_Value.
        /// </summary>
        [Category("EditableValue")]
        public virtual FilletTypeEnum Value
        {
            get
            {
                return this.m_Value;
            }
            set
            {
                this.m_Value = value;
            }
        }

        /// <summary>
        /// Like RecentValues, replacing this collection raises no change notification.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<FilletTypeEnum> StandardValues
        {
            get
            {
                return this.m_StandardValues;
            }
            set
            {
                this.m_StandardValues = value;
            }
        }

        protected virtual string DebuggerDisplay
        {
            get
            {
                FilletTypeEnum value = this.Value;
                // ToString yields the member name, or the number for an undefined value, so the
                // debugger would show {7} for an unnamed 7.
                string text = "{" + value.ToString() + "}";
                GC.KeepAlive(this);
                return text;
            }
        }

        [Category("EditableValue")]
        public bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [Category("EditableValue")]
        public bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [Category("EditableValue")]
        public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [Category("EditableValue")]
        public bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [Category("EditableValue")]
        public bool IsReadOnly { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [Category("EditableValue")]
        public bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [Category("EditableValue")]
        public bool UseRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        /// <summary>
        /// The inner pointer of each observer is read before reset, because it comes from the
        /// holder that reset clears. The standard observer is handled before the recent one. Both
        /// holders stay allocated until Dispose frees them.
        /// </summary>
        private unsafe void ReleaseObservers()
        {
            NativeModule.ReleaseFilletTypeValuesObserver(this.m_spStandardValuesObserver.op_MemberSelection());
            this.m_spStandardValuesObserver.reset();
            NativeModule.ReleaseFilletTypeValuesObserver(this.m_spRecentValuesObserver.op_MemberSelection());
            this.m_spRecentValuesObserver.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Clears the field before raising the change, so handlers see null. The old command is
        /// then disposed if it implements IDisposable. The base teardown flag is left set.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand assignmentMemberTemp = this.m_EnterKeyCommand;
            this.m_EnterKeyCommand = null;
            base.RaisePropertyChanged("EnterKeyCommand");
            IDisposable disposable = assignmentMemberTemp as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Release reads through the observer holders, so it must run before those
                    // holders are freed below.
                    this.ReleaseObservers();
                }
                finally
                {
                    try
                    {
                        // The base runs property destroyers and disposes its model observer and
                        // native model before the local observer wrappers are freed.
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            // The recent wrapper is freed before the standard one, the reverse of
                            // the release order.
                            this.m_spRecentValuesObserver.Dispose();
                        }
                        finally
                        {
                            this.m_spStandardValuesObserver.Dispose();
                        }
                    }
                }
            }
            else
            {
                // The finalizer path leaves the observers alone; at the NativeViewModelBase2
                // level, Dispose(false) does nothing.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Implementations map the native item at spValue to an enum entry and add it to the given
        /// collection, which may be either the standard or the recent list.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<FilletTypeEnum> collection, NativeLayouts.NativeFilletTypeValue* spValue);

        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<FilletTypeEnum> collection, NativeLayouts.NativeFilletTypeValue* spValue);
    }
}
