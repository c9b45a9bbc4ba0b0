/*
 * Concrete SetBy enum editor. It stores Value in its own auto-property and turns native value-list
 * items into SetByEnum entries for the base class's standard and recent collections.
 * OnAssignValueCommand parses a string into Value. Dispose(true) sets the disposed flag before
 * handing over to EditableEnumViewModelBase.
 */
namespace ManagedUI.Interop
{
    using JalnoNor.ViewModels;
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    public class EditableEnumValueViewModel2 : EditableEnumViewModelBase
    {
        private bool m_IsDisposed;
        private ICommand m_AssignValueCommand;

        private void Destroy()
        {
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        ~EditableEnumValueViewModel2()
        {
        }

        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public ICommand AssignValueCommand
        {
            get
            {
                return this.m_AssignValueCommand;
            }
        }

        private void DestroyAssignValueCommandProperty()
        {
            base.m_InPropertyDestroyer = true;
            ICommand temp = this.m_AssignValueCommand;
            this.m_AssignValueCommand = null;
            base.RaisePropertyChanged("AssignValueCommand");
            // ICommand need not be IDisposable, so only a disposable command is disposed; a null
            // temp also fails the cast and is skipped.
            IDisposable disposable = temp as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Overrides the base Value with its own backing field. Reads through the base, such as
        /// DebuggerDisplay, therefore see this value, and the base m_Value field is bypassed.
        /// </summary>
        public override SolidsHoleTaperStyleViewModel.SetByEnum Value
        {
            get;
            set;
        }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse here is case-sensitive and accepts names or numbers: "Angle" gives 0, "1"
            // gives BottomDiameter, and an unknown name throws ArgumentException.
            this.Value = (SolidsHoleTaperStyleViewModel.SetByEnum) Enum.Parse(typeof(SolidsHoleTaperStyleViewModel.SetByEnum), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposed flag is set first; base cleanup follows in finally so it runs even if
            // Destroy throws.
            if (disposing)
            {
                try
                {
                    this.Destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        /// <summary>
        /// Reads the native item as an int and casts it, so a code of 1 adds BottomDiameter; adding
        /// the same code twice leaves two entries.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsHoleTaperStyleViewModel.SetByEnum> collection, NativeLayouts.DiameterRef* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((SolidsHoleTaperStyleViewModel.SetByEnum)(*(int*)spValue));
        }

        /// <summary>
        /// Removes only the first entry equal to the item's code; a code not in the collection is
        /// ignored, since ObservableCollection.Remove just returns false.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsHoleTaperStyleViewModel.SetByEnum> collection, NativeLayouts.DiameterRef* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((SolidsHoleTaperStyleViewModel.SetByEnum)(*(int*)spValue));
        }
    }
}
