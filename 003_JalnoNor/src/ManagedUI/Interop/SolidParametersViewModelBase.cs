/*
 * Base for the per-body parameter view models, laid out like ManagerViewModelBase but over an
 * ISolidsAlignToFaceSolidParameters pointer held in a NativeAlignToFaceParametersHandle. It raises
 * property and error notifications, reports no errors, and keeps destroyers registered by derived
 * setters: a combined Action<ICommand> for commands and a List<Delegate> for
 * EditableStringViewModel properties. Dispose(true) calls those destroyers with null, resets the
 * parameters handle, then disposes the observer and parameters handles in nested finally blocks.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Input;
    using MCCoreBase.Interop;


    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SolidParametersViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        public virtual event PropertyChangedEventHandler PropertyChanged;
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected readonly NativeAlignToFaceParametersHandle m_spNativeModel = null;
        private readonly NativeAlignToFaceObserverHandle m_spModelObserverImpl = null;

        public unsafe SolidParametersViewModelBase(global::ISolidsAlignToFaceSolidParameters* pNativeModel)
        {
            // The pointer goes to the handle unchecked; the manager view model passes null here
            // for both of its bodies.
            m_spNativeModel = new NativeAlignToFaceParametersHandle(pNativeModel);
            m_spModelObserverImpl = new NativeAlignToFaceObserverHandle(null);
        }

        private bool m_IsDisposed = false;

        private void InternalRelease()
        {
            {
                Action<ICommand> destroyer = m_CommandDestroyer;
                if (destroyer != null)
                {
                    // In the shown derived type no command is ever assigned, so this delegate
                    // stays null and the branch is skipped.
                    destroyer.Invoke(null);
                    m_CommandDestroyer = null;
                }
            }
            {
                foreach (var destroyer in this.m_PropertyDestroyers)
                {
                    // Each EditableStringViewModel setter receives null, disposes its old value
                    // and does not re-register, so the list is not modified during the loop.
                    destroyer.DynamicInvoke(new object[] { null });
                }
            }
            // Reset comes after the destroyers, so the name fields are torn down before the
            // parameters handle is reset.
            this.m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void InternalFinalize()
        {
        }

        protected virtual void raise_PropertyChanged(object value0, global::System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // Local copy so an unsubscribe between check and call cannot leave a null handler.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        protected virtual void raise_ErrorsChanged(object value0, global::System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            var handler = this.ErrorsChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public unsafe global::ISolidsAlignToFaceSolidParameters* RawNativeModel
        {
            get
            {
                // Asks the handle on every read; nothing is cached here.
                var retValue = m_spNativeModel.GetNativeParameters();
                GC.KeepAlive(this);
                return retValue;
            }
        }

        protected void RegisterPropertyDestroyer(System.Action<EditableStringViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Delegates are combined, so each registration adds one more call on release.
            m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Only an explicit Dispose releases anything; the false branch is empty.
            if (disposing)
            {
                try
                {
                    this.InternalRelease();
                }
                finally
                {
                    try
                    {
                        // The inner finally disposes the parameters handle even if the observer's
                        // Dispose throws.
                        this.m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            this.m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        private Action<ICommand> m_CommandDestroyer = null;

        /// <summary>
        /// No validation: HasErrors is false and GetErrors returns an empty array for any name.
        /// </summary>
        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
