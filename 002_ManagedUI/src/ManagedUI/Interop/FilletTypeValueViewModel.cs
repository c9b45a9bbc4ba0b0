/*
 * Concrete fillet-type value view model. It converts native value items into FilletTypeEnum
 * entries for the standard and recent collections owned by the base class. It sets Value by
 * parsing a member name or number string. Its Dispose marks itself disposed and then always defers
 * to the base, which releases the observers and native handles.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using FilletTypeEnum = global::JalnoNor.ViewModels.SolidsHoleCustomSegmentViewModel.FilletTypeEnum;

    public partial class FilletTypeValueViewModel : FilletTypeValueViewModelBase
    {
        private bool m_IsDisposed;
        /// <summary>
        /// Exposed read-only and cleared to null by DestroyAssignValueCommandProperty.
        /// </summary>
        private ICommand m_AssignValueCommand;

        [Browsable(false), DisplayName("AssignValueCommand")]
        public ICommand AssignValueCommand
        {
            get
            {
                return this.m_AssignValueCommand;
            }
        }

        /// <summary>
        /// This auto-property has its own backing field, so reads and writes here never touch the
        /// base m_Value. The base DebuggerDisplay reads through this override.
        /// </summary>
        public override FilletTypeEnum Value { get; set; }

        /// <summary>
        /// Sets the base teardown flag, which is not cleared here. The command is nulled before the
        /// change is raised, so listeners that re-read AssignValueCommand get null. The old command
        /// is disposed only if it implements IDisposable.
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand assignmentMemberTemp = this.m_AssignValueCommand;
            this.m_AssignValueCommand = null;
            base.RaisePropertyChanged("AssignValueCommand");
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
                // The finally makes base cleanup run even if marking this level disposed throws.
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The non-disposing path skips the local flag and lets the base decide what to do.
                base.Dispose(false);
            }
        }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive and also accepts numeric strings, so "2" yields the
            // value 2 even if no member has it. An unknown name throws ArgumentException and null
            // throws ArgumentNullException, leaving Value unchanged.
            this.Value = (FilletTypeEnum) Enum.Parse(typeof(FilletTypeEnum), value);
            GC.KeepAlive(this);
        }
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<FilletTypeEnum> collection, NativeLayouts.NativeFilletTypeValue* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((FilletTypeEnum)(*(int*)spValue));
        }

        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<FilletTypeEnum> collection, NativeLayouts.NativeFilletTypeValue* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((FilletTypeEnum)(*(int*)spValue));
        }
    }
}
