/*
 * Supplies property-change and error-change notification plus teardown for view models over a
 * native manager. Events are stored in private delegate fields whose add and remove accessors are
 * synchronized, and RaisePropertyChanged and RaiseErrorsChanged invoke those delegates with this
 * as sender. Subclasses register cleanup actions through RegisterPropertyDestroyer. Dispose(true)
 * runs those actions once, then disposes the model observer handle and finally the native model
 * handle.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ViewModelBase6 : global::ManagedUI.Interop.IViewModelBase, global::System.IDisposable
    {
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        protected readonly global::SolidsFindHolesManagerHandle m_spNativeModel;

        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly global::ModelObserverHandle15 m_spModelObserver;

        bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized on an instance accessor locks on this, so concurrent subscribes cannot
            // lose a handler while combining.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)global::System.Delegate.Combine(m_PropertyChanged, value);
                global::System.GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)global::System.Delegate.Remove(m_PropertyChanged, value);
                global::System.GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying to a local means a handler removed on another thread after the null check
            // cannot make the call fail with null.
            PropertyChangedEventHandler val = m_PropertyChanged;
            if (val != null)
            {
                val(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)global::System.Delegate.Combine(m_ErrorsChanged, value);
                global::System.GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)global::System.Delegate.Remove(m_ErrorsChanged, value);
                global::System.GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChanged;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public unsafe global::ISolidsFindHolesManager* RawNativeModel
        {
            get
            {
                try
                {
                    // Reads the manager pointer stored in the handle's holder; the KeepAlive below
                    // keeps this view model, and so its handle field, reachable until the read is
                    // done.
                    return m_spNativeModel.GetManager();
                }
                finally
                {
                    global::System.GC.KeepAlive(this);
                }
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Adds destroyer only when an equal delegate is absent; registering the same method on
            // the same instance twice still yields one call at dispose.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)global::System.Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            global::System.GC.KeepAlive(this);
        }
        [HandleProcessCorruptedStateExceptions]
        virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing is released here.
            if (disposing)
            {
                try
                {
                    // Destroyers run first, so properties are torn down while the observer and
                    // native model handles are still open.
                    OnDispose();
                }
                finally
                {
                    // The nested finally blocks make each handle's Dispose run even if an earlier
                    // step throws.
                    try
                    {
                        ((global::System.IDisposable)m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        ((global::System.IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }
        public void Dispose()
        {
            Dispose(disposing: true);
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }

        private void OnDispose()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // Cleared before invoking, so a second Dispose, or a destroyer that calls back into
            // Dispose, finds nothing to run again.
            this.m_PropertyDestroyer = null;
            // A multicast invoke runs destroyers in registration order; one that throws stops the
            // rest of the list.
            destroyer?.Invoke();
        }
    }
}
