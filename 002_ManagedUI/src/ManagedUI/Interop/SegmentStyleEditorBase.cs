/*
 * Provides an editable view model for one SegmentStyleEnum value, with standard and recent value
 * lists and two native observer handles tied to those lists. Derived editors implement
 * AddCollectionValue and RemoveCollectionValue to turn a native item into an enum entry that is
 * added to or removed from a collection. Dispose(true) first unsubscribes and resets both
 * observers, then runs the base chain, then disposes the recent and standard handles in nested
 * finally blocks. AssignableSegmentStyleEditor adds an assign command whose handler parses a style
 * name into Value, and it replaces Value with its own auto-property.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Input;
using JalnoNor.ViewModels;
using NativeLayouts;

namespace ManagedUI.Interop
{
    /// <summary>
    /// The debugger shows the DebuggerDisplay property without quotes because of nq, for example
    /// {Fillet} when Value is 3.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class SegmentStyleEditorBase : EditableViewModelBase, IDisposable
    {
        private bool m_IsDisposed;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        /// <summary>
        /// Backing field for the base Value only. AssignableSegmentStyleEditor overrides Value with
        /// its own auto-property, so in that class this field stays at its default, Straight.
        /// </summary>
        private SolidsHoleCustomStyleViewModel.SegmentStyleEnum m_Value;
        private ObservableCollection<SolidsHoleCustomStyleViewModel.SegmentStyleEnum> m_StandardValues;
        private ObservableCollection<SolidsHoleCustomStyleViewModel.SegmentStyleEnum> m_RecentValues;
        /// <summary>
        /// Readonly references: reset and Dispose act on the native holder but never swap the
        /// handle object.
        /// </summary>
        private readonly NativeObjectHandle2 m_spStandardValuesObserver;
        private readonly NativeObjectHandle2 m_spRecentValuesObserver;

        #region Destructors and Finalizers

        /// <summary>
        /// Native observers are detached first, then the base chain is disposed, and only then are
        /// the holders freed. Each later stage runs even if an earlier one throws.
        /// </summary>
        protected override unsafe void Dispose(bool isDisposing)
        {
            if (isDisposing)
            try
            {
                // Unsubscribe standard values changed event
                NativeMethods.UnsubscribeValueChanged(m_spStandardValuesObserver.op_MemberSelection());
                // Each observer's target is read from its holder and unsubscribed before reset is
                // called on that same holder.
                m_spStandardValuesObserver.reset();

                // Unsubscribe recent values changed event
                NativeMethods.UnsubscribeValueChanged(m_spRecentValuesObserver.op_MemberSelection());
                m_spRecentValuesObserver.reset();

                if (!m_IsDisposed)
                    m_IsDisposed = true;
            }
            finally
            {
                try
                {
                    // Runs before the holders are disposed, and the nested finally blocks free
                    // both holders even if it throws.
                    base.Dispose(true);
                }
                finally
                {
                    // The recent holder is freed first. The inner finally frees the standard
                    // holder even if freeing the recent one throws.
                    try
                    {
                        ((IDisposable)m_spRecentValuesObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spStandardValuesObserver).Dispose();
                    }
                }
            }
            else
            try
            {
            }
            finally
            {
                // Nothing is unsubscribed or freed on the non-disposing path.
                base.Dispose(false);
            }
        }

        #endregion

        #region Internal virtual callback methods

        // Derived classes must override this method to return the collection and value pointer to add to
        protected abstract unsafe void AddCollectionValue(ObservableCollection<SolidsHoleCustomStyleViewModel.SegmentStyleEnum> collection, NativeSegmentStyleItem* spValue);

        // Derived classes must override this method to return the collection and value pointer to remove from
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<SolidsHoleCustomStyleViewModel.SegmentStyleEnum> collection, NativeSegmentStyleItem* spValue);

        #endregion

        #region Public properties

        [Category("EditableValue")]
        [DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
        }

        /// <summary>
        /// The soft cast disposes the old command only when it implements IDisposable, after
        /// listeners have seen null.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            {
                var disposable = value as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        /// <summary>
        /// This class has no destroyer for DeleteCommand, so nothing here clears or disposes it.
        /// </summary>
        [DisplayName("DeleteCommand")]
        [Category("EditableValue")]
        public ICommand DeleteCommand
        {
            get
            {
                return m_DeleteCommand;
            }
        }

        /// <summary>
        /// The setter only stores the value and raises no PropertyChanged, so bound views are not
        /// told of a change made here.
        /// </summary>
        [Category("EditableValue")]
        public virtual SolidsHoleCustomStyleViewModel.SegmentStyleEnum Value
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
        /// This and the flag properties below are plain auto-properties with no change
        /// notification.
        /// </summary>
        [Category("EditableValue")]
        public bool IsEnabled { get; set; }

        [Category("EditableValue")]
        public bool IsReadOnly { get; set; }

        [Category("EditableValue")]
        public bool IsHardLocked { get; set; }

        [Category("EditableValue")]
        public bool IsSoftLocked { get; set; }

        [Category("EditableValue")]
        public bool HasSyntaxError { get; set; }

        [Category("EditableValue")]
        public bool HasValue { get; set; }

        /// <summary>
        /// The setter swaps the reference silently, so a view bound to the old collection keeps
        /// showing it until it re-reads the property.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<SolidsHoleCustomStyleViewModel.SegmentStyleEnum> StandardValues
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

        [Category("EditableValue")]
        public bool UseRecentValues { get; set; }

        [Category("EditableValue")]
        public bool CanRemoveRecentValues { get; set; }

        /// <summary>
        /// Like StandardValues, replacing this collection raises no notification.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<SolidsHoleCustomStyleViewModel.SegmentStyleEnum> RecentValues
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

        #region Protected properties

        /// <summary>
        /// Wraps the name of Value in braces: 1 shows as {Threaded}, and a value outside the enum
        /// shows as its number, such as {7}.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                return "{" + Value.ToString() + "}";
            }
        }

        #endregion
    }

    public abstract class AssignableSegmentStyleEditor : SegmentStyleEditorBase
    {
        private bool m_IsDisposed;
        private ICommand m_AssignValueCommand;

        #region Destructors and Finalizers

        /// <summary>
        /// Sets the flag on the first disposing call and always forwards to SegmentStyleEditorBase
        /// so the native observers are released.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            try
            {
                if (!m_IsDisposed)
                    m_IsDisposed = true;
            }
            finally
            {
                base.Dispose(true);
            }
            else
            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
        }

        #endregion

        #region Public properties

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
        /// Follows the same clear, notify, then soft-cast dispose order as the other command
        /// destroyers.
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var value = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            {
                var disposable = value as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        /// <summary>
        /// Has its own hidden backing field, so reading and writing Value here bypasses m_Value in
        /// the base and raises nothing.
        /// </summary>
        public override SolidsHoleCustomStyleViewModel.SegmentStyleEnum Value { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Enum.Parse is case-sensitive and also takes numeric strings: "Tip" gives 4 and "2" gives
        /// Taper. "tip" or an unknown name throws ArgumentException, and null throws
        /// ArgumentNullException. "9" parses to an unnamed value.
        /// </summary>
        private void OnAssignValueCommand(string value)
        {
            Value = (SolidsHoleCustomStyleViewModel.SegmentStyleEnum)Enum.Parse(typeof(SolidsHoleCustomStyleViewModel.SegmentStyleEnum), value);
        }

        #endregion
    }
}
