/*
 * Abstract base for an editable DirectionMethod value. It holds the value, its state flags and two
 * ObservableCollections, and owns two CollectionValuesObserver holders, one for standard values
 * and one for recent values. Subclasses decide how a native value item becomes an entry through
 * AddCollectionValue and RemoveCollectionValue. Dispose(true) runs in a fixed order. First each
 * observer's wrapped pointer is passed to Module1.acxc and the observer is reset. Next the base
 * chain runs its destroyers and releases its native handles. Last the recent observer and then the
 * standard observer free their holders.
 */
using JalnoNor.ViewModels;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    /// <summary>
    /// The nq specifier makes the debugger show the DebuggerDisplay text without quotes, for
    /// example {Top}.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class DirectionMethodEditableValue : global::ManagedUI.Interop.DirectionMethodNativeViewModelBase, System.IDisposable
    {
        #region unsafe void AddCollectionValue(ObservableCollection<SolidsHoleManagerViewModel.DirectionMethod> collection, NativeValueItem* spValue)

        /// <summary>
        /// Receives the target collection and one native item. DirectionMethodAssignableValue's
        /// override casts the item's leading int to the enum before adding it.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsHoleManagerViewModel.DirectionMethod> collection, global::NativeLayouts.NativeValueItem* spValue);
        #endregion

        #region unsafe void RemoveCollectionValue(ObservableCollection<SolidsHoleManagerViewModel.DirectionMethod> collection, NativeValueItem* spValue)

        protected abstract unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsHoleManagerViewModel.DirectionMethod> collection, global::NativeLayouts.NativeValueItem* spValue);
        #endregion

        #region readonly CollectionValuesObserver m_spStandardValuesObserver

        /// <summary>
        /// Created in the constructor around a null pointer. Dispose(true) frees it last, after the
        /// recent-values observer.
        /// </summary>
        private readonly global::CollectionValuesObserver m_spStandardValuesObserver;
        #endregion

        #region readonly CollectionValuesObserver m_spRecentValuesObserver

        private readonly global::CollectionValuesObserver m_spRecentValuesObserver;
        #endregion

        #region DirectionMethodEditableValue(ISolidsHoleManager.IEditableDirectionMethod* pNativeModel)

        protected unsafe DirectionMethodEditableValue(global::ISolidsHoleManager.IEditableDirectionMethod* pNativeModel)
            : base(pNativeModel)
        {
            // Both observers start with null in their holder's first slot. ReleaseManagedResources
            // later passes whatever that slot holds to Module1.acxc.
            m_spStandardValuesObserver = new global::CollectionValuesObserver(null);
            m_spRecentValuesObserver = new global::CollectionValuesObserver(null);
        }
        #endregion

        #region bool m_IsDisposed

        private bool m_IsDisposed;

        #endregion

        #region void Dispose(bool disposing)
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Each step sits in the finally of the step before it, so a throw in one step does not
            // skip the releases that follow.
            if (disposing)
            {
                try
                {
                    ReleaseManagedResources();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        // The observers are disposed after base.Dispose(true), recent before
                        // standard, so their holders outlive the base's destroyers and native
                        // handles.
                        try
                        {
                            ((IDisposable)m_spRecentValuesObserver).Dispose();
                        }
                        finally
                        {
                            try
                            {
                                ((IDisposable)m_spStandardValuesObserver).Dispose();
                            }
                            finally
                            {

                            }
                        }
                    }
                }
            }
            else
            {
                try
                {

                }
                finally
                {
                    // The non-disposing path leaves both observers alone and only forwards to the
                    // base.
                    base.Dispose(false);
                }
            }
        }
        #endregion

        #region void ReleaseManagedResources()

        private unsafe void ReleaseManagedResources()
        {
            // Once a call has finished and set the flag, later calls return here, so acxc and
            // reset are not repeated.
            if (m_IsDisposed) return;
            // op_MemberSelection reads the collection pointer from the observer's holder, and acxc
            // gets it before reset is called on that observer. The standard pair runs before the
            // recent pair.
            global::Module1.acxc(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();
            global::Module1.acxc(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        #endregion

        #region [DisplayName("EnterKeyCommand")][Category("EditableValue")]ICommand m_EnterKeyCommand

        private System.Windows.Input.ICommand m_EnterKeyCommand;

        [DisplayName("EnterKeyCommand")]
        [Category("EditableValue")]
        public System.Windows.Input.ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
        }
        /// <summary>
        /// Same sequence as the other destroyers: null the field, raise EnterKeyCommand, then
        /// dispose the old command if it implements IDisposable.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand existing = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            IDisposable d = existing as IDisposable;
            if (d != null)
            {
                d.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion

        #region [DisplayName("DeleteCommand")][Category("EditableValue")]ICommand m_DeleteCommand

        private System.Windows.Input.ICommand m_DeleteCommand;

        [Category("EditableValue")]
        [DisplayName("DeleteCommand")]
        public System.Windows.Input.ICommand DeleteCommand
        {
            get
            {
                return m_DeleteCommand;
            }
        }
        #endregion

        #region [Category("EditableValue")]SolidsHoleManagerViewModel.DirectionMethod Value

        /// <summary>
        /// Virtual, so a subclass can supply its own storage. DebuggerDisplay reads Value through
        /// virtual dispatch.
        /// </summary>
        [Category("EditableValue")]
        public virtual SolidsHoleManagerViewModel.DirectionMethod Value
        {
            get;
            set;
        }

        #endregion

        #region [Category("EditableValue")]bool IsEnabled

        [Category("EditableValue")]
        public bool IsEnabled
        {
            // MarshalAs U1 marks the bool as a single byte for interop marshalling; each flag
            // accessor below uses the same attribute.
            [return:MarshalAs(UnmanagedType.U1)]
            get;

            [param:MarshalAs(UnmanagedType.U1)]
            set;
        }
        #endregion

        #region [Category("EditableValue")]bool IsReadOnly

        [Category("EditableValue")]
        public bool IsReadOnly
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get;

            [param:MarshalAs(UnmanagedType.U1)]
            set;
        }
        #endregion

        #region [Category("EditableValue")]bool IsHardLocked

        [Category("EditableValue")]
        public bool IsHardLocked
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get;

            [param:MarshalAs(UnmanagedType.U1)]
            set;
        }
        #endregion

        #region [Category("EditableValue")]bool IsSoftLocked

        [Category("EditableValue")]
        public bool IsSoftLocked
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get;

            [param:MarshalAs(UnmanagedType.U1)]
            set;
        }
        #endregion

        #region [Category("EditableValue")]bool HasSyntaxError

        [Category("EditableValue")]
        public bool HasSyntaxError
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get;

            [param:MarshalAs(UnmanagedType.U1)]
            set;
        }
        #endregion

        #region [Category("EditableValue")]bool HasValue

        [Category("EditableValue")]
        public bool HasValue
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get;

            [param:MarshalAs(UnmanagedType.U1)]
            set;
        }
        #endregion

        #region [Category("EditableValue")]ObservableCollection<SolidsHoleManagerViewModel.DirectionMethod> StandardValues

        /// <summary>
        /// A settable reference: assigning a new collection raises no PropertyChanged, because an
        /// auto-property has no notification.
        /// </summary>
        [Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<SolidsHoleManagerViewModel.DirectionMethod> StandardValues
        {
            get;
            set;
        }

        #endregion

        #region [Category("EditableValue")]bool UseRecentValues

        [Category("EditableValue")]
        public bool UseRecentValues
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get;

            [param:MarshalAs(UnmanagedType.U1)]
            set;
        }
        #endregion

        #region [Category("EditableValue")]bool CanRemoveRecentValues

        [Category("EditableValue")]
        public bool CanRemoveRecentValues
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get;

            [param:MarshalAs(UnmanagedType.U1)]
            set;
        }
        #endregion

        #region [Category("EditableValue")]ObservableCollection<SolidsHoleManagerViewModel.DirectionMethod> RecentValues

        [Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<SolidsHoleManagerViewModel.DirectionMethod> RecentValues
        {
            get;
            set;
        }

        #endregion

        #region virtual string DebuggerDisplay {get;}

        protected virtual string DebuggerDisplay
        {
            get
            {
                // Builds "{" + Value + "}". Value Top gives "{Top}", and an undefined value such
                // as 7 gives "{7}" because Enum.ToString falls back to the number.
                string closing = "}";
                string valueText = Value.ToString();
                string result = string.Concat(string.Concat("{", valueText), closing);
                GC.KeepAlive(this);
                return result;
            }
        }
        #endregion
    }
}
