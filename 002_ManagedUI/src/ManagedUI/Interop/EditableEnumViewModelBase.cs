/*
 * Abstract base for an editable SetBy value. It keeps the current value, the editing flags, and
 * standard and recent value collections, and watches two native value lists through
 * ValueListObserverHandle fields. Derived classes decide how a native list item becomes a
 * SetByEnum through AddCollectionValue and RemoveCollectionValue. On Dispose(true), Destroy first
 * passes each observer's native pointer to Module1.ywb and calls reset. NativeModelViewModel's
 * cleanup runs next, and only then are the two observer handles disposed, recent before standard.
 */
namespace ManagedUI.Interop
{
    using JalnoNor.ViewModels;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Input;

    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableEnumViewModelBase : NativeModelViewModel, IDisposable
    {
        private bool m_IsDisposed;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        private SolidsHoleTaperStyleViewModel.SetByEnum m_Value;
        private ObservableCollection<SolidsHoleTaperStyleViewModel.SetByEnum> m_StandardValues;
        private ObservableCollection<SolidsHoleTaperStyleViewModel.SetByEnum> m_RecentValues;
        /// <summary>
        /// Both observer handles must stay undisposed until Destroy has used them; Dispose(true)
        /// frees them last.
        /// </summary>
        private readonly ValueListObserverHandle m_spStandardValuesObserver;
        private readonly ValueListObserverHandle m_spRecentValuesObserver;

        /// <summary>
        /// Converts the native item spValue into a SetByEnum and adds it to collection; the derived
        /// class defines the conversion.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<SolidsHoleTaperStyleViewModel.SetByEnum> collection, NativeLayouts.DiameterRef* spValue);
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<SolidsHoleTaperStyleViewModel.SetByEnum> collection, NativeLayouts.DiameterRef* spValue);

        private unsafe void Destroy()
        {
            // The standard list observer is handled before the recent one. Each pointer is read
            // through op_MemberSelection before reset is called on the same handle.
            Module1.ywb(this.m_spStandardValuesObserver.op_MemberSelection());
            this.m_spStandardValuesObserver.reset();
            Module1.ywb(this.m_spRecentValuesObserver.op_MemberSelection());
            this.m_spRecentValuesObserver.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        ~EditableEnumViewModelBase()
        {
        }

        [DisplayName("EnterKeyCommand"), Category("EditableValue")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return this.m_EnterKeyCommand;
            }
        }

        private void DestroyEnterKeyCommandProperty()
        {
            base.m_InPropertyDestroyer = true;
            ICommand temp = this.m_EnterKeyCommand;
            this.m_EnterKeyCommand = null;
            base.RaisePropertyChanged("EnterKeyCommand");
            // Only disposable commands are disposed; a null command fails the is test and is
            // skipped.
            if (temp is IDisposable)
            {
                ((IDisposable) temp).Dispose();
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
        /// Plain field access with no change notification; EditableEnumValueViewModel2 overrides it
        /// with its own storage.
        /// </summary>
        [Category("EditableValue")]
        public virtual SolidsHoleTaperStyleViewModel.SetByEnum Value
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
        /// The U1 attributes on this and the other flag properties marshal each bool as a one-byte
        /// value.
        /// </summary>
        [Category("EditableValue")]
        public bool IsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool IsHardLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool IsSoftLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool HasSyntaxError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool HasValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public ObservableCollection<SolidsHoleTaperStyleViewModel.SetByEnum> StandardValues
        {
            get
            {
                return this.m_StandardValues;
            }
            // Replacing the collection raises no PropertyChanged here; the same holds for
            // RecentValues.
            set
            {
                this.m_StandardValues = value;
            }
        }

        [Category("EditableValue")]
        public bool UseRecentValues
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public bool CanRemoveRecentValues
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [Category("EditableValue")]
        public ObservableCollection<SolidsHoleTaperStyleViewModel.SetByEnum> RecentValues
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

        protected virtual string DebuggerDisplay
        {
            get
            {
                // With Value set to Angle the debugger shows {Angle}; the nq flag on
                // DebuggerDisplay drops the surrounding quotes.
                string retVal = this.Value.ToString();
                string str2 = "}";
                string text1 = "{" + retVal + str2;
                GC.KeepAlive(this);
                return text1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Cleanup order is Destroy, then NativeModelViewModel.Dispose(true) with its
            // destroyers and handles, then the recent and standard observer handles. Nested
            // finally blocks keep each later step running if an earlier one throws.
            if (disposing)
            {
                try
                {
                    this.Destroy();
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
                            ((IDisposable) this.m_spRecentValuesObserver).Dispose();
                        }
                        finally
                        {
                            ((IDisposable) this.m_spStandardValuesObserver).Dispose();
                        }
                    }
                }
            }
            else
            {
                // Finalizer path: the observers are not touched, and
                // NativeModelViewModel.Dispose(false) does nothing.
                base.Dispose(false);
            }
        }
    }
}
