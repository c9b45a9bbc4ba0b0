/*
 * Abstract view model for an editable ColorMethod value that is backed by a native
 * IEditableColorMethod model. It passes the native pointer to NativeModelViewModel4 and adds the
 * value, the standard and recent value collections, the enter-key and delete commands, and the
 * state flags. Derived classes supply AddCollectionValue and RemoveCollectionValue, which turn a
 * native value handle into a ColorMethod entry in a collection. Two NativeValuesObserver holders,
 * one for standard values and one for recent values, are created with the object. Dispose tears
 * them down in order: Cleanup removes their handlers and resets them, the base then disposes, and
 * both holders are freed last.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ManagedUI.Interop
{
    /// <summary>
    /// The debugger shows the DebuggerDisplay property below instead of the type name, and nq drops
    /// the surrounding quotes.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableColorMethodValue : ManagedUI.Interop.NativeModelViewModel4, IDisposable
    {
        #region Enums
        #endregion // Enums 

        #region "Delegates"
        #endregion

        #region Fields
        /// <summary>
        /// Guards Cleanup so that handler removal and observer resets run at most once per
        /// instance; it is private, so derived classes keep their own separate flag.
        /// </summary>
        bool m_IsDisposed = false;
        ICommand m_EnterKeyCommand;
        ICommand m_DeleteCommand;

        /// <summary>
        /// Backing store for the base Value property; a derived class that overrides Value with its
        /// own auto-property does not read or write it.
        /// </summary>
        JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.ColorMethod m_Value;
        ObservableCollection<JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.ColorMethod> m_StandardValues;
        ObservableCollection<JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.ColorMethod> m_RecentValues;

        /// <summary>
        /// Created in the constructor with a null pointer and freed at the very end of
        /// Dispose(true); readonly, so the holder object itself is never replaced.
        /// </summary>
        readonly NativeValuesObserver m_spStandardValuesObserver;
        readonly NativeValuesObserver m_spRecentValuesObserver;
        #endregion

        #region Marshal Buffer Wrappers
        #endregion

        #region Constructor(s)
        protected unsafe EditableColorMethodValue(ISolidsFindHolesManager.IEditableColorMethod* pNativeModel)
            : base(pNativeModel)
        {
            m_spStandardValuesObserver = new NativeValuesObserver(null);
            m_spRecentValuesObserver = new NativeValuesObserver(null);
        }
        #endregion // Constructor(s)

        #region Nested Classes
        #endregion // Nested Classes


        #region Methods
        /// <summary>
        /// Implemented by derived classes to turn the native value at spValue into a ColorMethod
        /// and add it to the collection passed in.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.ColorMethod> collection, NativeLayouts.NativeValueHandle* spValue);

        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.ColorMethod> collection, NativeLayouts.NativeValueHandle* spValue);

        /// <summary>
        /// Order matters here: Cleanup first detaches from both value observers while they still
        /// exist. base.Dispose(true) then runs the registered property destroyers and frees the
        /// model handles. Only after that are the two value-observer holders freed. The nested
        /// finally blocks make each later step run even if an earlier one throws. With disposing
        /// false, only the base is called, and it returns without touching native state.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                base.Dispose(false);
                return;
            }

            try
            {
                Cleanup();
            }
            finally
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    // Recent is freed before standard, and both run even if the base dispose
                    // throws.
                    m_spRecentValuesObserver.Dispose();
                    m_spStandardValuesObserver.Dispose();
                }
            }
        }

        unsafe void Cleanup()
        {
            // A second call returns here, so RemoveHandlerOnObserver and reset are not repeated on
            // the same holders.
            if (m_IsDisposed) return;
            // The handler is removed from the observer pointer kept in the holder's first slot
            // before reset deletes the native side, so detaching happens while the observer still
            // exists.
            NativeMethods.RemoveHandlerOnObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();

            NativeMethods.RemoveHandlerOnObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();

            m_IsDisposed = true;
            return;
        }

        void Init()
        {
        }

        /// <summary>
        /// Clears EnterKeyCommand before raising PropertyChanged so bound listeners read null. It
        /// then disposes the old command only if that command implements IDisposable; a null field
        /// just raises the notification.
        /// </summary>
        void DestroyEnterKeyCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand old = m_EnterKeyCommand;
            m_EnterKeyCommand = null;

            RaisePropertyChanged("EnterKeyCommand");

            IDisposable disposable = old as IDisposable;
            if (disposable != null)
                disposable.Dispose();

            GC.KeepAlive(this);
        }
        #endregion // Methods

        #region Properties
        [Category("EditableValue")]
        [DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            get { return m_EnterKeyCommand; }
        }

        [Category("EditableValue")]
        [DisplayName("DeleteCommand")]
        public ICommand DeleteCommand
        {
            get { return m_DeleteCommand; }
        }

        /// <summary>
        /// Plain get and set with no change notification; virtual so derived classes can replace
        /// the storage.
        /// </summary>
        [Category("EditableValue")]
        public virtual JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.ColorMethod Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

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
        public ObservableCollection<JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.ColorMethod> StandardValues
        {
            get { return m_StandardValues; }
            set { m_StandardValues = value; }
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
        public ObservableCollection<JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.ColorMethod> RecentValues
        {
            get { return m_RecentValues; }
            set { m_RecentValues = value; }
        }

        /// <summary>
        /// Wraps Value.ToString() in braces, so a value that prints as X appears in the debugger as
        /// {X}.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                // Reads Value through the virtual property, so an override in a derived class
                // supplies the text.
                string empty = this.Value.ToString();

                empty = "{" + empty;
                empty = empty + "}";

                GC.KeepAlive(this);
                return empty;
            }
        }
        #endregion // Properties
    }
}
