/*
 * Abstract base for editing one SegmentStyleEnum value with standard and recent value lists, built
 * on SegmentStyleViewModelBase. Two SegmentStyleValuesObserver wrappers hold the native observers
 * for those lists. Derived classes turn NativeSegmentStyleItem pointers into enum entries through
 * AddCollectionValue and RemoveCollectionValue. Dispose(true) releases the native observers, then
 * lets the base run destroyers and dispose its handles, then frees the two observer holders.
 * Nested finally blocks keep that sequence going past a failing step.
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
    using SegmentStyleEnum = global::JalnoNor.ViewModels.SolidsHoleCustomSegmentViewModel.SegmentStyleEnum;

    /// <summary>
    /// Shows the DebuggerDisplay text unquoted, such as {X} for a value named X.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class SegmentStyleValueViewModelBase : SegmentStyleViewModelBase, IDisposable
    {
        private bool m_IsDisposed;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        private SegmentStyleEnum m_Value;
        private ObservableCollection<SegmentStyleEnum> m_StandardValues;
        private ObservableCollection<SegmentStyleEnum> m_RecentValues;
        /// <summary>
        /// Readonly wrappers: their inner native objects are released in ReleaseObservers, and the
        /// holders are freed only in Dispose(true).
        /// </summary>
        private readonly SegmentStyleValuesObserver m_spStandardValuesObserver;
        private readonly SegmentStyleValuesObserver m_spRecentValuesObserver;

        /// <summary>
        /// Reads through the virtual Value, so a derived override decides what the debugger shows;
        /// an unnamed 7 appears as {7}.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                SegmentStyleEnum value = this.Value;
                string text = "{" + value.ToString() + "}";
                GC.KeepAlive(this);
                return text;
            }
        }

        /// <summary>
        /// These flags are plain auto-properties and raise no PropertyChanged when set.
        /// </summary>
        [Category("EditableValue")]
        public bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [Category("EditableValue")]
        public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [Category("EditableValue")]
        public bool IsReadOnly { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [Category("EditableValue")]
        public bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [Category("EditableValue")]
        public bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [Category("EditableValue")]
        public bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [Category("EditableValue")]
        public bool UseRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [Category("EditableValue")]
        public bool CanRemoveRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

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

        [DisplayName("DeleteCommand"), Category("EditableValue")]
        public ICommand DeleteCommand
        {
            get
            {
                return this.m_DeleteCommand;
            }
        }

        /// <summary>
        /// Virtual, so a derived override may keep its own storage instead of m_Value.
        /// </summary>
        [Category("EditableValue")]
        public virtual SegmentStyleEnum Value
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

        [Category("EditableValue")]
        public ObservableCollection<SegmentStyleEnum> StandardValues
        {
            get
            {
                return this.m_StandardValues;
            }
            // The setter assigns without change notification, so a bound view keeps showing the
            // old collection object.
            set
            {
                this.m_StandardValues = value;
            }
        }

        [Category("EditableValue")]
        public ObservableCollection<SegmentStyleEnum> RecentValues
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
        /// Each observer's inner pointer is fetched before reset, because reset clears the holder
        /// it is read from. Standard goes first, then recent. The holders remain allocated until
        /// Dispose.
        /// </summary>
        private unsafe void ReleaseObservers()
        {
            NativeModule.ReleaseSegmentStyleValuesObserver(this.m_spStandardValuesObserver.op_MemberSelection());
            this.m_spStandardValuesObserver.reset();
            NativeModule.ReleaseSegmentStyleValuesObserver(this.m_spRecentValuesObserver.op_MemberSelection());
            this.m_spRecentValuesObserver.reset();
            // Sets this level's flag; repeated calls leave it true.
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Nulls the field before announcing the change so handlers read null. It disposes the old
        /// command only when it implements IDisposable. The base teardown flag is left set
        /// afterwards.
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
                    // Runs first because releasing dereferences the observer holders, which are
                    // freed further down.
                    this.ReleaseObservers();
                }
                finally
                {
                    try
                    {
                        // The base runs property destroyers and then disposes its model observer
                        // and native model.
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            // The recent holder is freed before the standard one, the reverse of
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
                // Non-disposing calls skip the observers; the base does nothing for false.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Implementations map the item at spValue to a SegmentStyleEnum and add it to whichever
        /// list is passed in.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<SegmentStyleEnum> collection, NativeLayouts.NativeSegmentStyleItem* spValue);

        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<SegmentStyleEnum> collection, NativeLayouts.NativeSegmentStyleItem* spValue);
    }
}
