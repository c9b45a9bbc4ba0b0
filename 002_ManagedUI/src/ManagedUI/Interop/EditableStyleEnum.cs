/*
 * Backs an enum-valued editable property. A command passes a name string to OnAssignValueCommand,
 * which parses it into a StyleEnum and stores it in Value. The destroyer method detaches and
 * disposes the held command. Each Dispose override marks its own flag and then passes control to
 * its base class. The nested EditableStyleEnumViewModel is the style child held by
 * SolidsHoleStyleCommonViewModel.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using ManagedUI.Interop;
using JalnoNor.ViewModels;

namespace ManagedUI.Interop
{
    public class EnumValueViewModelBase : InteropGcObjectC
    {
        private bool m_IsDisposed;
        private ICommand m_AssignValueCommand;

        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public ICommand AssignValueCommand
        {
            get { return m_AssignValueCommand; }
        }

        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            // ICommand does not itself extend IDisposable, so the command is disposed only when
            // its runtime type implements it.
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        public override SolidsHoleStyleCommonViewModel.StyleEnum Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // The enum type is taken from the Simple member, so this parses into StyleEnum. For
            // example, "Taper" yields Taper, and "3" also yields Taper by its numeric value. A
            // name that matches no member throws ArgumentException, and name matching is
            // case-sensitive.
            Value = (SolidsHoleStyleCommonViewModel.StyleEnum)(Enum.Parse(SolidsHoleStyleCommonViewModel.StyleEnum.Simple.GetType(), value));
        }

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
                    // This call sits in finally, so the base cleanup still runs if anything above
                    // throws.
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

namespace JalnoNor.ViewModels
{
    public partial class SolidsHoleStyleCommonViewModel
    {
        public class EditableStyleEnumViewModel : EnumValueViewModelBase
        {
            private bool m_IsDisposed;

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

        /// <summary>
        /// Members take their default values in order, Simple = 0 through Threaded = 5, and numeric
        /// strings given to OnAssignValueCommand map onto these.
        /// </summary>
        public enum StyleEnum
        {
            Simple,
            Counterbore,
            Countersink,
            Taper,
            Custom,
            Threaded
        };
    }
}
