/*
 * Exposes OK, Cancel and Help as bindable ICommand properties on a view model built over a native
 * ISolidsLoftManager pointer, each forwarding to the matching On...Command call of NativeModel.
 * The constructor passes the pointer to the base and assigns the three commands through private
 * setters. Each setter hands the base a callback that reassigns the property, raises a change
 * notification, and disposes a replaced command that implements IDisposable.
 * SolidsLoftManagerViewModel derives from this class and adds its own commands with the same
 * setter pattern.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.Interop
{
    public class OperationDialogViewModel : NativeBackedViewModel
    {
        /// <summary>
        /// Backing fields, written only through the private setters below, so every change raises a
        /// notification and disposes the command it replaces.
        /// </summary>
        private ICommand m_OKCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        public unsafe OperationDialogViewModel(ISolidsLoftManager* pNativeModel)
            : base(pNativeModel)
        {
            // The private setters run here, so each assignment also registers a teardown callback
            // and raises PropertyChanged while the object is still being constructed.
            OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
            HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
        }

        #region Properties

        [DisplayName("OK")]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }

            private set
            {
                // Only a non-null command registers the callback that reassigns this property;
                // assigning null, as such a callback would, registers nothing further.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => OKCommand = command);
                }

                ICommand oldValue = m_OKCommand;
                // Reference comparison: reassigning the same instance raises nothing and does not
                // dispose the command that is still stored.
                if (oldValue != value)
                {
                    m_OKCommand = value;
                    // Listeners hear of the new command before the old one is disposed.
                    RaisePropertyChanged("OKCommand");
                    IDisposable old = oldValue as IDisposable;
                    if (null != old)
                    {
                        old.Dispose();
                    }
                }
                // Keeps this object reachable until the setter has finished, so it cannot be
                // collected partway through the call.
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Cancel")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }

            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => CancelCommand = command);
                }

                ICommand oldValue = m_CancelCommand;
                if (oldValue != value)
                {
                    m_CancelCommand = value;
                    RaisePropertyChanged("CancelCommand");
                    IDisposable old = oldValue as IDisposable;
                    if (null != old)
                    {
                        old.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Help")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }

            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => HelpCommand = command);
                }

                ICommand oldValue = m_HelpCommand;
                if (oldValue != value)
                {
                    m_HelpCommand = value;
                    RaisePropertyChanged("HelpCommand");
                    IDisposable old = oldValue as IDisposable;
                    if (null != old)
                    {
                        old.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Standard destructor
        /// </summary>
        /// <param name="disposing">The method was invoked in an attempt to destroy this object.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Method: Called upon disposal if the client explicitly invokes Dispose().
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                    // Method: Called upon disposal if the client does not explicitly invoke Dispose() -- i.e., the client "forgets" to invoke Dispose().
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #endregion
    }
}
