/*
 * An enum view model whose Value is a FlowlineMethod that raises PropertyChanged only when it
 * actually changes. It also has an AssignValue command property and a helper that assigns Value
 * from a string. It maps native value items into an observable collection of ThreadDirectionEnum
 * by reading the leading int of each item. Disposal adds nothing of its own and passes the flag to
 * EditableEnumViewModelBase.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    public class AssignableEnumViewModel : EditableEnumViewModelBase
    {
        // Fields
        private ICommand m_AssignValueCommand;

        // Properties
        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
            private set
            {
                // Uses the base class's protected RegisterCommandDestroyer, so invoking the
                // destroyer clears the command and disposes it if it implements IDisposable.
                if (value != null)
                    RegisterCommandDestroyer((value2) => AssignValueCommand = value2);

                ICommand tmpValue = m_AssignValueCommand;
                if (ReferenceEquals(tmpValue, value))
                    return;

                m_AssignValueCommand = value;
                RaisePropertyChanged("AssignValueCommand");
                (tmpValue as IDisposable)?.Dispose();
            }
        }

        // Virtual Properties
        private JalnoNor.Interop.SolidsSplitManagerViewModel.FlowlineMethod m_Value;
        /// <summary>
        /// Overrides the base Value with its own m_Value field, so reads and writes here never
        /// touch the base's backing field.
        /// </summary>
        public override JalnoNor.Interop.SolidsSplitManagerViewModel.FlowlineMethod Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // Compared by enum value: setting AlongV when the value is already AlongV raises
                // nothing.
                if (m_Value != value)
                {
                    m_Value = value;
                    RaisePropertyChanged("Value");
                }
            }
        }

        /// <summary>
        /// Example: "Both" becomes FlowlineMethod.Both. This Enum.Parse overload is case-sensitive,
        /// also accepts a numeric string such as "1" (AlongV), and throws ArgumentException for a
        /// name it cannot match.
        /// </summary>
        private void OnAssignValueCommand(string value)
        {
            Value = (JalnoNor.Interop.SolidsSplitManagerViewModel.FlowlineMethod)Enum.Parse(typeof(JalnoNor.Interop.SolidsSplitManagerViewModel.FlowlineMethod), value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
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

        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsHoleThreadedStyleViewModel.ThreadDirectionEnum> collection, SegStyleRef* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((JalnoNor.ViewModels.SolidsHoleThreadedStyleViewModel.ThreadDirectionEnum)(*(int*)spValue));
        }

        /// <summary>
        /// ObservableCollection.Remove takes out only the first equal entry and does nothing if no
        /// entry matches.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsHoleThreadedStyleViewModel.ThreadDirectionEnum> collection, SegStyleRef* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((JalnoNor.ViewModels.SolidsHoleThreadedStyleViewModel.ThreadDirectionEnum)(*(int*)spValue));
        }
    }
}
