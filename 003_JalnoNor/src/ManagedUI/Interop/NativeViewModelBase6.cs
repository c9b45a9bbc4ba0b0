/*
 * Forms a base view model over a native manager pointer that provides property change and data
 * error notifications and a fixed teardown order. Derived code registers write-back setters for
 * commands and editable values. Dispose(true) calls every command setter with null, then every
 * property setter with null, and resets the native handle. It then disposes the observer handle
 * and the native handle, each inside a finally block, so they are released even when a setter
 * throws. Errors default to none: HasErrors is false and GetErrors yields an empty sequence unless
 * overridden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using JalnoNor.Interop;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase6 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler PropertyChangedEvent;
        private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedEvent;

        #region Public Member Functions

        //****************************************************************************
        /// <summary>
        /// Raised when a property value changes.
        /// </summary>
        //****************************************************************************
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks the instance while handlers are combined, so concurrent
            // subscriptions cannot lose each other.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                PropertyChangedEvent = (PropertyChangedEventHandler)Delegate.Combine(PropertyChangedEvent, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                PropertyChangedEvent = (PropertyChangedEventHandler)Delegate.Remove(PropertyChangedEvent, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copies the delegate to a local first, so a handler removed on another thread between
            // the check and the call cannot leave a null to invoke.
            PropertyChangedEventHandler eventHandler = PropertyChangedEvent;
            if (eventHandler != null)
            {
                // Handlers run synchronously on the caller's thread in subscription order; an
                // exception from one stops those after it.
                eventHandler(value0, value1);
            }
        }

        //****************************************************************************
        /// <summary>
        /// Raises the associated event.
        /// </summary>
        /// <param name="propertyName">Name of the changed property.</param>
        //****************************************************************************
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Passes this as the sender; a null or empty propertyName is passed through unchanged.
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        //****************************************************************************
        /// <summary>
        /// Raised when the event occurs.
        /// </summary>
        //****************************************************************************
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ErrorsChangedEvent = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(ErrorsChangedEvent, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ErrorsChangedEvent = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(ErrorsChangedEvent, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            // Same local-copy pattern as raise_PropertyChanged.
            EventHandler<DataErrorsChangedEventArgs> eventHandler = ErrorsChangedEvent;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        //****************************************************************************
        /// <summary>
        /// Raises the associated event.
        /// </summary>
        /// <param name="propertyName">Name of the changed property.</param>
        //****************************************************************************
        public void RaiseErrorsChanged(string propertyName)
        {
            DataErrorsChangedEventArgs eventArgs = new DataErrorsChangedEventArgs(propertyName);
            raise_ErrorsChanged(this, eventArgs);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion // Public Member Functions

        #region Public Member Properties

        public unsafe ISolidsTrimToSurfaceManager* RawNativeModel
        {
            get
            {
                ISolidsTrimToSurfaceManager* result = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return result;
            }
        }

        #endregion // Public Member Properties

        #region Protected Member Functions

        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            // All typed registrations share one list of plain Delegates, so each one is called
            // through DynamicInvoke rather than by its declared type.
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        protected void RegisterSolidEntityReferencesDestroyer(Action<SolidEntityReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Command setters are chained into one multicast delegate, so a single call later
            // reaches all of them in registration order.
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        //****************************************************************************
        /// <summary>
        /// Wraps a native solid entity reference collection in a new view model
        /// collection and hands it to the given setter.
        /// </summary>
        //****************************************************************************

        protected unsafe void InitializeSolidEntityReferences(Action<SolidEntityReferenceViewModelCollection> setter, ISolidEntityReferenceCollection* collection)
        {
            // The new collection is handed to setter at once; this method keeps no reference to
            // it.
            setter(new SolidEntityReferenceViewModelCollection(collection));
            GC.KeepAlive(this);
        }

        //****************************************************************************
        /// <summary>
        /// Defines how our object and all resources are disposed.
        /// </summary>
        //****************************************************************************

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing is released in this method.
            if (disposing)
            {
                try
                {
                    CommandDestroyer();
                }
                finally
                {
                    try
                    {

                        // The observer handle is disposed before the native model handle; the
                        // nested finally means a throw here still lets the native handle be
                        // disposed.
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }
        #endregion // Protected Member Functions

        #region Private Member Functions

        private void CommandDestroyer()
        {
            Action<ICommand> action = m_CommandDestroyer;
            if (action != null)
            {

                // One call runs every chained command setter with null, clearing and disposing
                // each command; the field is then cleared so a repeated call skips this step.
                action(null);
                m_CommandDestroyer = null;
            }
            // Calls each property setter with a single null argument through reflection. An
            // exception from a setter arrives wrapped in TargetInvocationException, and adding to
            // the list during the loop makes the enumerator throw.
            using (List<Delegate>.Enumerator item = m_PropertyDestroyers.GetEnumerator())
            {
                if (item.MoveNext())
                {
                    do
                    {
                        item.Current.DynamicInvoke(new object[] { null });
                    }
                    while (item.MoveNext());
                }
            }

            // The native handle is reset only after all managed values have been cleared, and
            // before Dispose disposes the handles.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void PropertyDestroyer()
        {
        }

        #endregion // Private Member Functions

        #region Member Declarations

        /// <summary>
        /// Created once in the constructor and never replaced; it is protected so derived classes
        /// can reach the native model.
        /// </summary>
        protected readonly SolidsTrimToSurfaceManagerHandle m_spNativeModel;
        private readonly ModelObserverHandle6 m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Null until the first command registration, and null again after CommandDestroyer has run
        /// it.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Never cleared, so every registered setter stays referenced for the view model's
        /// lifetime.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        public unsafe NativeViewModelBase6(ISolidsTrimToSurfaceManager* pNativeModel)
        {
            m_spNativeModel = new SolidsTrimToSurfaceManagerHandle(pNativeModel);
            // The observer handle starts with a null pointer; its reset can later pass it a sink.
            m_spModelObserverImpl = new ModelObserverHandle6(null);
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref ISolidsTrimToSurfaceManager NativeModel => ref *RawNativeModel;

        #endregion // Member Declarations

        /// <summary>
        /// Reports no errors by default, so bound controls show no validation state unless a
        /// derived class overrides these members.
        /// </summary>
        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
