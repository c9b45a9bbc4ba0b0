/*
 * Abstract base for editable enum view models. It provides an EnterKey command with the same
 * register, swap, notify and dispose setter as the derived classes, a virtual FlowlineMethod
 * Value, and several state flags. Value and the flags are stored without raising PropertyChanged;
 * AssignableEnumViewModel overrides Value to add notification.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    public abstract class EditableEnumViewModelBase : EditableValueViewModelBase, IDisposable
    {
        private ICommand m_EnterKeyCommand;
        private JalnoNor.Interop.SolidsSplitManagerViewModel.FlowlineMethod m_Value;

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer((value2) => EnterKeyCommand = value2);

                ICommand tmpValue = m_EnterKeyCommand;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_EnterKeyCommand = value;
                RaisePropertyChanged("EnterKeyCommand");
                (tmpValue as IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// Virtual so a subclass can add notification; this version stores the value silently.
        /// </summary>
        public virtual JalnoNor.Interop.SolidsSplitManagerViewModel.FlowlineMethod Value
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
        /// IsEnabled, the two lock flags, HasSyntaxError and HasValue are auto-properties, so
        /// bindings are not told when they change.
        /// </summary>
        public bool IsEnabled { get; set; }

        public bool IsHardLocked { get; set; }

        public bool IsSoftLocked { get; set; }

        public bool HasSyntaxError { get; set; }

        public bool HasValue { get; set; }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        // The base keeps one list of destroyers: this registers setting the command to null.
        protected void RegisterCommandDestroyer(Action<ICommand> setter) => RegisterPropertyDestroyer(() => setter(null));
    }
}
