/*
 * Base view model that owns a handle to a native solid-fillets manager and an observer handle
 * created around a null pointer, and supplies property-change and data-error notification to
 * derived classes. Derived classes register setter delegates for their commands and options.
 * Dispose(true) calls them all with null, clears the list, calls reset on the manager handle, and
 * then disposes the observer handle and the manager handle, in that order. Errors are never
 * reported: HasErrors is false and GetErrors returns an empty array, although ErrorsChanged can
 * still be raised.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NativeFilletsViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// m_PropertyDestroyers is created here, not at its declaration, so the list exists before
        /// any derived constructor calls RegisterPropertyDestroyer.
        /// </summary>
        public unsafe NativeFilletsViewModelBase(ISolidsRemoveSolidFilletsManager* pNativeModel)
        {
            this.m_spNativeModel = new NativeFilletsManagerHandle(pNativeModel);
            this.m_spModelObserverImpl = new NativeObserverHandle4(null);
            this.m_PropertyDestroyers = new List<System.Delegate>();
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref ISolidsRemoveSolidFilletsManager NativeModel => ref *this.RawNativeModel;

        /// <summary>
        /// Commands are cleared first, in one multicast call in registration order, and options
        /// after them. Null is passed so each setter clears its field and disposes the old value
        /// without registering again.
        /// </summary>
        private void Dispose_ReleaseUnmanagedResources()
        {
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if(commandDestroyer != null)
            {
                commandDestroyer((ICommand)null);
                this.m_CommandDestroyer = null;
            }

            // The null guard in each derived setter matters here: registering a new entry during
            // this foreach would change the list while it is being enumerated.
            foreach(Delegate propertyDestroyer in this.m_PropertyDestroyers)
            {
                // Entries are stored as Delegate, so each one is called late-bound with a
                // one-element argument array holding null.
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            this.m_PropertyDestroyers.Clear();

            // Runs while the handle is still alive; Dispose disposes the handle itself afterwards.
            // m_IsDisposed is set only once reset has returned.
            this.m_spNativeModel.reset();
            if(!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        #region INotifyPropertyChanged Implementation

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance for both add and remove.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.PropertyChangedInternal += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.PropertyChangedInternal -= value;
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
        {
            // Reading the field into a local first means an unsubscribe between the check and the
            // call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = this.PropertyChangedInternal;
            if(handler != null)
            {
                handler(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(String propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region INotifyDataErrorInfo Implementation

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ErrorsChangedInternal += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ErrorsChangedInternal -= value;
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(Object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.ErrorsChangedInternal;
            if(handler != null)
            {
                handler(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        #endregion

        public unsafe ISolidsRemoveSolidFilletsManager* RawNativeModel
        {
            get
            {
                ISolidsRemoveSolidFilletsManager* returntmp = this.m_spNativeModel.GetHandle();
                GC.KeepAlive(this);
                return returntmp;
            }
        }

        protected void RegisterPropertyDestroyer(System.Action<ManagedUI.Interop.EditableBoolViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(System.Action<ICommand> setter)
        {
            // Delegate.Combine accepts a null first argument, so the first registration just
            // stores setter and later ones append to the invocation list.
            this.m_CommandDestroyer = (System.Action<ICommand>)Delegate.Combine(this.m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            // There is no else branch, so a false flag releases nothing at this level.
            if(bDisposing)
            {
                try
                {
                    this.Dispose_ReleaseUnmanagedResources();
                }
                finally
                {
                    // Each handle disposal sits in its own finally, so it still runs if running
                    // the destroyers or the reset throws.
                    try
                    {
                        ((IDisposable)(this.m_spModelObserverImpl)).Dispose();
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)(this.m_spNativeModel)).Dispose();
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

        private PropertyChangedEventHandler PropertyChangedInternal;
        private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedInternal;
        protected readonly NativeFilletsManagerHandle m_spNativeModel;
        private readonly NativeObserverHandle4 m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<System.Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Constant: this class never reports validation errors itself.
        /// </summary>
        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
