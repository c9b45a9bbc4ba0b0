/*
 * Declares twelve bindable ICommand properties for the loft view model, one per dialog action; the
 * constructor in SolidsLoftManagerViewModel.cs assigns each a DelegateCommand. Every property
 * follows the pattern of OperationDialogViewModel's commands: a private setter registers a
 * callback that reassigns the property, stores the new value only when the reference differs,
 * raises PropertyChanged with the property name, then disposes the replaced command if it
 * implements IDisposable. The notification goes through the class's RaisePropertyChanged override,
 * but none of these twelve names is in its list of names that trigger the extra EnableCutBoss and
 * EnabledRuled notifications.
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
    public partial class SolidsLoftManagerViewModel
    {
        /// <summary>
        /// Backing fields for the twelve commands; each is written only by its own property's
        /// private setter.
        /// </summary>
        private ICommand m_PreviewCommand;
        private ICommand m_OKNewCommand;
        private ICommand m_OKRegenCommand;
        private ICommand m_SetOperationTypeCommand;
        private ICommand m_SelectTargetBodyCommand;
        private ICommand m_RemoveChainCommand;
        private ICommand m_AddChainsCommand;
        private ICommand m_RechainAllCommand;
        private ICommand m_TargetBodyNameGotFocusCommand;
        private ICommand m_TargetBodyNameLostFocusCommand;
        private ICommand m_ListGotFocusCommand;
        private ICommand m_ListLostFocusCommand;

         #region Properties

        /// <summary>
        /// Forwards to NativeModel.OnPreviewCommand().
        /// </summary>
        [DisplayName("Preview")]
        public ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }

            private set
            {
                // Registration happens before the equality check, so assigning the same non-null
                // instance again still adds another callback; if these callbacks are later run
                // with null, the first clears and disposes the command and the rest find the field
                // already null and change nothing.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => PreviewCommand = command);
                }

                ICommand oldValue = m_PreviewCommand;
                if (oldValue != value)
                {
                    m_PreviewCommand = value;
                    // Bindings match the notification by this exact string, so renaming the
                    // property means changing the string with it.
                    RaisePropertyChanged("PreviewCommand");
                    IDisposable old = oldValue as IDisposable;
                    if (null != old)
                    {
                        // ICommand does not itself extend IDisposable, so the old value is tested
                        // with as before Dispose is called.
                        old.Dispose();
                    }
                }
                // Keeps this object reachable until the setter has finished.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Forwards to NativeModel.OnOKCommand(), the same native method as the inherited
        /// OKCommand, so both commands reach one native call.
        /// </summary>
        [DisplayName("OKNew")]
        public ICommand OKNewCommand
        {
            get
            {
                return m_OKNewCommand;
            }

            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => OKNewCommand = command);
                }

                ICommand oldValue = m_OKNewCommand;
                if (oldValue != value)
                {
                    m_OKNewCommand = value;
                    RaisePropertyChanged("OKNewCommand");
                    IDisposable old = oldValue as IDisposable;
                    if (null != old)
                    {
                        old.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Forwards to NativeModel.OnOKRegenCommand().
        /// </summary>
        [DisplayName("OKRegen")]
        public ICommand OKRegenCommand
        {
            get
            {
                return m_OKRegenCommand;
            }

            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => OKRegenCommand = command);
                }

                ICommand oldValue = m_OKRegenCommand;
                if (oldValue != value)
                {
                    m_OKRegenCommand = value;
                    RaisePropertyChanged("OKRegenCommand");
                    IDisposable old = oldValue as IDisposable;
                    if (null != old)
                    {
                        old.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The only parameterised command here: a DelegateCommand&lt;int&gt; whose value goes to
        /// OnSetOperationTypeCommand, which sets OperationType and so also raises EnableCutBoss and
        /// EnabledRuled.
        /// </summary>
        [DisplayName("SetOperationType")]
        public ICommand SetOperationTypeCommand
        {
            get
            {
                return m_SetOperationTypeCommand;
            }

            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SetOperationTypeCommand = command);
                }

                ICommand oldValue = m_SetOperationTypeCommand;
                if (oldValue != value)
                {
                    m_SetOperationTypeCommand = value;
                    RaisePropertyChanged("SetOperationTypeCommand");
                    IDisposable old = oldValue as IDisposable;
                    if (null != old)
                    {
                        old.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Forwards to NativeModel.OnSelectTargetBodyCommand().
        /// </summary>
        [DisplayName("SelectTargetBody")]
        public ICommand SelectTargetBodyCommand
        {
            get
            {
                return m_SelectTargetBodyCommand;
            }

            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => SelectTargetBodyCommand = command);
                }

                ICommand oldValue = m_SelectTargetBodyCommand;
                if (oldValue != value)
                {
                    m_SelectTargetBodyCommand = value;
                    RaisePropertyChanged("SelectTargetBodyCommand");
                    IDisposable old = oldValue as IDisposable;
                    if (null != old)
                    {
                        old.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Forwards to NativeModel.OnRemoveChainCommand().
        /// </summary>
        [DisplayName("RemoveChain")]
        public ICommand RemoveChainCommand
        {
            get
            {
                return m_RemoveChainCommand;
            }

            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => RemoveChainCommand = command);
                }

                ICommand oldValue = m_RemoveChainCommand;
                if (oldValue != value)
                {
                    m_RemoveChainCommand = value;
                    RaisePropertyChanged("RemoveChainCommand");
                    IDisposable old = oldValue as IDisposable;
                    if (null != old)
                    {
                        old.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Forwards to NativeModel.OnAddChainsCommand().
        /// </summary>
        [DisplayName("AddChains")]
        public ICommand AddChainsCommand
        {
            get
            {
                return m_AddChainsCommand;
            }

            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => AddChainsCommand = command);
                }

                ICommand oldValue = m_AddChainsCommand;
                if (oldValue != value)
                {
                    m_AddChainsCommand = value;
                    RaisePropertyChanged("AddChainsCommand");
                    IDisposable old = oldValue as IDisposable;
                    if (null != old)
                    {
                        old.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Forwards to NativeModel.OnRechainAllCommand().
        /// </summary>
        [DisplayName("RechainAll")]
        public ICommand RechainAllCommand
        {
            get
            {
                return m_RechainAllCommand;
            }

            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => RechainAllCommand = command);
                }

                ICommand oldValue = m_RechainAllCommand;
                if (oldValue != value)
                {
                    m_RechainAllCommand = value;
                    RaisePropertyChanged("RechainAllCommand");
                    IDisposable old = oldValue as IDisposable;
                    if (null != old)
                    {
                        old.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This and the next three focus commands each forward to the native method named after
        /// them, here NativeModel.OnTargetBodyNameGotFocusCommand().
        /// </summary>
        [DisplayName("TargetBodyNameGotFocus")]
        public ICommand TargetBodyNameGotFocusCommand
        {
            get
            {
                return m_TargetBodyNameGotFocusCommand;
            }

            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => TargetBodyNameGotFocusCommand = command);
                }

                ICommand oldValue = m_TargetBodyNameGotFocusCommand;
                if (oldValue != value)
                {
                    m_TargetBodyNameGotFocusCommand = value;
                    RaisePropertyChanged("TargetBodyNameGotFocusCommand");
                    IDisposable old = oldValue as IDisposable;
                    if (null != old)
                    {
                        old.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Forwards to NativeModel.OnTargetBodyNameLostFocusCommand().
        /// </summary>
        [DisplayName("TargetBodyNameLostFocus")]
        public ICommand TargetBodyNameLostFocusCommand
        {
            get
            {
                return m_TargetBodyNameLostFocusCommand;
            }

            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => TargetBodyNameLostFocusCommand = command);
                }

                ICommand oldValue = m_TargetBodyNameLostFocusCommand;
                if (oldValue != value)
                {
                    m_TargetBodyNameLostFocusCommand = value;
                    RaisePropertyChanged("TargetBodyNameLostFocusCommand");
                    IDisposable old = oldValue as IDisposable;
                    if (null != old)
                    {
                        old.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Forwards to NativeModel.OnListGotFocusCommand().
        /// </summary>
        [DisplayName("ListGotFocus")]
        public ICommand ListGotFocusCommand
        {
            get
            {
                return m_ListGotFocusCommand;
            }

            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ListGotFocusCommand = command);
                }

                ICommand oldValue = m_ListGotFocusCommand;
                if (oldValue != value)
                {
                    m_ListGotFocusCommand = value;
                    RaisePropertyChanged("ListGotFocusCommand");
                    IDisposable old = oldValue as IDisposable;
                    if (null != old)
                    {
                        old.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Forwards to NativeModel.OnListLostFocusCommand(), the last of the twelve commands.
        /// </summary>
        [DisplayName("ListLostFocus")]
        public ICommand ListLostFocusCommand
        {
            get
            {
                return m_ListLostFocusCommand;
            }

            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => ListLostFocusCommand = command);
                }

                ICommand oldValue = m_ListLostFocusCommand;
                // When a teardown callback assigns null, this branch runs once: the field becomes
                // null, listeners are told, and the old command is disposed.
                if (oldValue != value)
                {
                    m_ListLostFocusCommand = value;
                    RaisePropertyChanged("ListLostFocusCommand");
                    IDisposable old = oldValue as IDisposable;
                    if (null != old)
                    {
                        old.Dispose();
                    }
                }
                // Keeps this object reachable until the setter has finished.
                GC.KeepAlive(this);
            }
        }

        #endregion
    }
}
