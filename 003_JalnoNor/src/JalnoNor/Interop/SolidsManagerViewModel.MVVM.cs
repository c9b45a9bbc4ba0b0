/*
 * Holds the OK, Cancel and Help commands of DialogCommandsViewModel, whose constructor sets them
 * to DelegateCommands forwarding to the native pattern manager. Each private setter adds a
 * reassigning callback to the base's multicast command destroyer, swaps the field only when the
 * reference changes, raises PropertyChanged and disposes a replaced IDisposable command. When the
 * base releases its resources it invokes that destroyer with null, which runs these setters to
 * clear each command, disposing those that implement IDisposable, before the native handle is
 * reset.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using ManagedUI.Interop;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using KeyEventHandler = System.Windows.Input.KeyEventHandler;

namespace JalnoNor.Interop
{
    public partial class DialogCommandsViewModel
    {
        private ICommand m_OKCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

         #region Properties

        [ DisplayName( "OK" ) ]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }

            private set
            {
                if (value != null)
                {
                    // Registered on every non-null assignment; on teardown any extra callbacks
                    // find the field already null and do nothing.
                    RegisterCommandDestroyer(command => OKCommand = command);
                }

                ICommand oldValue = m_OKCommand;
                if (oldValue != value)
                {
                    m_OKCommand = value;
                    // Notifies before disposing, so bindings move to the new value, null on
                    // teardown, before the old command is disposed.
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

        [ DisplayName( "Cancel" ) ]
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

        [ DisplayName( "Help" ) ]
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
    }
}
