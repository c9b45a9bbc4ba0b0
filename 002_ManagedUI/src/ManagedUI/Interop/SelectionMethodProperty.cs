/*
 * Concrete SelectionMethod property view model for a native IEditableSelectionMethod. An
 * AssignValueCommand parses a string into a SelectionMethod and stores it in Value. The collection
 * hooks read the enum number from the first four bytes of a native selection value. The command is
 * registered through RegisterPropertyDestroyer and is cleared, announced and disposed by the
 * destroyer below.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ManagedUI.Interop
{
    public class SelectionMethodProperty : SelectionMethodEditableValue
    {
        public unsafe SelectionMethodProperty(ISolidsFindHolesManager.IEditableSelectionMethod* pNativeModel)
            : base(pNativeModel)
        {
            // The lambda captures this; DestroyAssignValueCommandProperty later drops and disposes
            // the command.
            m_AssignValueCommand = new ManagedUI.DelegateCommand<string>(value => OnAssignValueCommand(value));
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }

        /// <summary>
        /// Auto-property override, so Value reads and writes its own field.
        /// </summary>
        public override JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.SelectionMethod Value
        {
           get; set;
        }

        #region "AssignValueCommand"
        bool m_IsDisposed = false;
        ICommand m_AssignValueCommand;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Local cleanup runs first, then the base dispose.
            if (disposing)
                Cleanup();

            base.Dispose(disposing);
            return;
        }

        void Cleanup()
        {
            if (m_IsDisposed) return;
            m_IsDisposed = true;
            return;
        }
        void Init()
        {
            return;
        }

        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public ICommand AssignValueCommand
        {
            get { return m_AssignValueCommand; }
        }

        /// <summary>
        /// Nulls the field before notifying so listeners see no command, then disposes the old
        /// command if it implements IDisposable.
        /// </summary>
        void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand old = m_AssignValueCommand;
            m_AssignValueCommand = null;

            RaisePropertyChanged("AssignValueCommand");

            IDisposable disposable = old as IDisposable;
            if (disposable != null)
                disposable.Dispose();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Throws if value is null or names no SelectionMethod member, and the name match is
        /// case-sensitive. Numeric strings such as '1' parse to that number even if no member has
        /// it.
        /// </summary>
        void OnAssignValueCommand(string value)
        {
            Value = (JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.SelectionMethod)(Enum.Parse(typeof(JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.SelectionMethod),
                value));

            GC.KeepAlive(this);
            return;
        }

        #endregion

        /// <summary>
        /// Casts the int at the start of the native value to SelectionMethod; duplicates are added
        /// again.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.SelectionMethod> collection, NativeLayouts.NativeSelectionValue* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.SelectionMethod)(*(int*)spValue));
        }

        /// <summary>
        /// Removes only the first equal entry; a value that is not present leaves the collection
        /// unchanged.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.SelectionMethod> collection, NativeLayouts.NativeSelectionValue* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.SelectionMethod)(*(int*)spValue));
        }
    }
}
