/*
 * Base for view models that front a native solids feature manager. It owns a handle to the manager
 * and a handle for a model observer, and implements change and error notification for data
 * binding. Subclasses assign their commands through setters that call RegisterCommandDestroyer.
 * Dispose(true) first invokes those destroyers and each entry of m_PropertyDestroyers with null,
 * then resets the manager handle, then disposes the observer handle and finally the manager
 * handle. No errors are reported unless a subclass overrides HasErrors and GetErrors.
 */
namespace ManagedUI.Interop
{
    using JalnoNor.Interop;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase2 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChangedHandler;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
        protected readonly NativeSolidFeatureManagerHandle m_spNativeModel;
        private readonly NativeModelObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Each entry is called through DynamicInvoke with one null argument, so it must be a
        /// delegate with exactly one parameter that accepts null.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        public unsafe NativeViewModelBase2(ISolidsModifySolidFeatureManager* pNativeModel)
        {
            this.m_spNativeModel = new NativeSolidFeatureManagerHandle(pNativeModel);
            // The observer handle starts out wrapping a null pointer.
            this.m_spModelObserverImpl = new NativeModelObserverHandle(null);
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref ISolidsModifySolidFeatureManager NativeModel => ref *this.RawNativeModel;

        private void UninitialiseProperties()
        {
            Action<ICommand> action = this.m_CommandDestroyer;
            if (action != null)
            {
                // Calling the combined delegate once with null runs every registered setter in
                // registration order, so each command property is set to null and its command
                // disposed.
                action(null);
                this.m_CommandDestroyer = (Action<ICommand>)null;
            }
            List<Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    Delegate current = enumerator.Current;
                    object[] objArray = new object[1] { null };
                    current.DynamicInvoke(objArray);
                }
                while (enumerator.MoveNext());
            }
            // The manager handle is reset only after every destroyer has run.
            this.m_spNativeModel.reset();
            if (this.m_IsDisposed)
                return;
            this.m_IsDisposed = true;
        }

        private void AddChildrenToObserver() { }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler while the delegate is recombined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine((Delegate)this.m_PropertyChangedHandler, (Delegate)value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove((Delegate)this.m_PropertyChangedHandler, (Delegate)value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
                protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying the handler to a local first means a handler removed after the null check
            // still leaves a valid delegate to call.
            PropertyChangedEventHandler changedEventHandler = this.m_PropertyChangedHandler;
            if (changedEventHandler == null)
                return;
            changedEventHandler(value0, value1);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine((Delegate)this.m_ErrorsChangedHandler, (Delegate)value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove((Delegate)this.m_ErrorsChangedHandler, (Delegate)value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
                protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChangedHandler;
            if (handler == null)
                return;
            handler(value0, value1);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe ISolidsModifySolidFeatureManager* RawNativeModel
        {
            get
            {
                ISolidsModifySolidFeatureManager* ptr = this.m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return ptr;
            }
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Setters are combined into one multicast delegate, so registering the same setter
            // twice makes it run twice at teardown.
            this.m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    this.UninitialiseProperties();
                }
                finally
                {
                    // Nested finally blocks make the observer handle and then the manager handle
                    // dispose, even if UninitialiseProperties or the observer's disposal throws.
                    try
                    {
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
            this.Dispose(true);
            // SuppressFinalize prevents a finalizer call after explicit disposal.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
