/*
 * Specialises the editable value base for Orientation. It overrides Value with an auto-property
 * and parses string parameters into Orientation values. Its AssignValueCommand slot is torn down
 * in the same clear-notify-dispose order used by the dialog view model.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Orientation = JalnoNor.ViewModels.SolidsHoleAxisManagerViewModel.Orientation;

namespace ManagedUI.Interop
{
    public abstract class EditableOrientationBase : EditableValueBase
    {
        private bool m_IsDisposed;
        private ICommand m_AssignValueCommand;

        [DisplayName("AssignValueCommand")]
        [Browsable(false)]
        public ICommand AssignValueCommand
        {
            get { return m_AssignValueCommand; }
        }

        /// <summary>
        /// Clears the command, notifies listeners, and disposes it only if it implements
        /// IDisposable, in that order.
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// The auto-property has its own backing field, so reads and writes through Value on this
        /// type do not touch m_Value in EditableValueBase.
        /// </summary>
        public override Orientation Value { get; set; }

        /// <summary>
        /// "Axis" gives 2 and "2" also gives Axis; an unknown name throws ArgumentException, and
        /// the parse is case-sensitive.
        /// </summary>
        private void OnAssignValueCommand(string value)
        {
            Value = (Orientation)Enum.Parse(typeof(Orientation), value);
        }

        /// <summary>
        /// Marks the flag and always calls the base in a finally, so the native observers are still
        /// released if the try block throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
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
    }
}
