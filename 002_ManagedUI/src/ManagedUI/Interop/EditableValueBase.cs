/*
 * Base for an editable Orientation value with two lists, standard values and recent values, each
 * fed by a native observer handle. Derived types convert native items through AddCollectionValue
 * and RemoveCollectionValue. On Dispose(true) the observers are detached first, then the base is
 * disposed, and then both handles are disposed, with each step in a finally so later steps still
 * run when an earlier one throws.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Input;
using Orientation = JalnoNor.ViewModels.SolidsHoleAxisManagerViewModel.Orientation;

namespace ManagedUI.Interop
{
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableValueBase : OrientationViewModelBase, IDisposable
    {
        private bool m_IsDisposed;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        private Orientation m_Value;
        private ObservableCollection<Orientation> m_StandardValues;
        private ObservableCollection<Orientation> m_RecentValues;
        /// <summary>
        /// Read-only handles; they are detached and reset in ReleaseObservers and disposed last in
        /// Dispose(true).
        /// </summary>
        private readonly OrientationEditorHandle m_spStandardValuesObserver;
        private readonly OrientationEditorHandle m_spRecentValuesObserver;

        protected abstract unsafe void AddCollectionValue(ObservableCollection<Orientation> collection, NativeLayouts.NativeValue* spValue);

        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<Orientation> collection, NativeLayouts.NativeValue* spValue);

        /// <summary>
        /// Detaches each observer with its raw pointer before resetting that handle, so the detach
        /// call still gets a live pointer; the standard values are handled before the recent
        /// values.
        /// </summary>
        private unsafe void ReleaseObservers()
        {
            Module1.DetachObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();
            Module1.DetachObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
            // Keeps this object reachable until the native calls above have finished.
            GC.KeepAlive(this);
        }

        [DisplayName("EnterKeyCommand")]
        [Category("EditableValue")]
        public ICommand EnterKeyCommand
        {
            get { return m_EnterKeyCommand; }
        }

        /// <summary>
        /// The usual teardown order: clear the field, raise the change, then dispose the command if
        /// it implements IDisposable.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        [DisplayName("DeleteCommand")]
        [Category("EditableValue")]
        public ICommand DeleteCommand
        {
            get { return m_DeleteCommand; }
        }

        [Category("EditableValue")]
        public virtual Orientation Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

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

        [Category("EditableValue")]
        public ObservableCollection<Orientation> StandardValues
        {
            get { return m_StandardValues; }
            set { m_StandardValues = value; }
        }

        [Category("EditableValue")]
        public bool UseRecentValues { get; set; }

        [Category("EditableValue")]
        public bool CanRemoveRecentValues { get; set; }

        [Category("EditableValue")]
        public ObservableCollection<Orientation> RecentValues
        {
            get { return m_RecentValues; }
            set { m_RecentValues = value; }
        }

        /// <summary>
        /// Value Cplane shows as {Cplane}; the nq specifier in the attribute drops the surrounding
        /// quotes.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                return "{" + Value.ToString() + "}";
            }
        }

        /// <summary>
        /// Nested finally blocks make every step run in order even if an earlier one throws:
        /// release observers, base disposal, recent handle, standard handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseObservers();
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
                            ((IDisposable)m_spRecentValuesObserver).Dispose();
                        }
                        finally
                        {
                            ((IDisposable)m_spStandardValuesObserver).Dispose();
                        }
                    }
                }
            }
            else
            {
                // The finalizer path leaves the observer handles alone and only forwards to the
                // base.
                base.Dispose(false);
            }
        }
    }
}
