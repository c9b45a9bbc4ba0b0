/*
 * Concrete ColorMethod property view model for a native IEditableColorMethod. It adds an
 * AssignValueCommand that parses a string into a ColorMethod and stores it in Value. It implements
 * the collection hooks by reading the enum number straight from native memory. The command is
 * created in the constructor and registered as a property destroyer, so base disposal nulls it,
 * raises PropertyChanged and disposes it.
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
    public partial class FaceColorMethodProperty : EditableColorMethodValue
    {
        #region Fields
        bool m_IsDisposed = false;
        ICommand m_AssignValueCommand;

        #endregion

        public unsafe FaceColorMethodProperty(ISolidsFindHolesManager.IEditableColorMethod* pNativeModel)
            : base(pNativeModel)
        {
            // The lambda captures this, so the command keeps the view model reachable until
            // DestroyAssignValueCommandProperty clears and disposes it.
            m_AssignValueCommand = new ManagedUI.DelegateCommand<string>(value => OnAssignValueCommand(value));
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }

        #region "AssignValueCommand"

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Local cleanup runs before base.Dispose, which frees the native holders.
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
        /// Enum.Parse is case-sensitive and throws on null or unknown names. Numeric text is also
        /// accepted, so '2' stores the value 2 whether or not a named member has that value.
        /// </summary>
        void OnAssignValueCommand(string value)
        {
            Value = (JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.ColorMethod)(Enum.Parse(typeof(JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.ColorMethod),
                value));

            GC.KeepAlive(this);
            return;
        }
        /// <summary>
        /// Overrides with its own backing field, so all reads and writes of Value, including
        /// DebuggerDisplay, use this field and not the base m_Value.
        /// </summary>
        public override JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.ColorMethod Value
        {
            get; set;
        }
        #endregion
        /// <summary>
        /// Reads the first four bytes at spValue as an int and casts them to ColorMethod; Add keeps
        /// duplicates, so the same value arriving twice appears twice.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.ColorMethod> collection, NativeLayouts.NativeValueHandle* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.ColorMethod)(*(int*)spValue));
        }

        /// <summary>
        /// ObservableCollection.Remove drops only the first equal entry and leaves the collection
        /// unchanged if none matches.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.ColorMethod> collection, NativeLayouts.NativeValueHandle* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.ColorMethod)(*(int*)spValue));
        }
    }
}
