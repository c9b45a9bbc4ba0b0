/*
 * Base view model over a native custom hole segment. It holds the segment through
 * CustomSegmentHandle, keeps a ModelObserverHandle, and implements PropertyChanged and
 * ErrorsChanged with hand-written event accessors. Derived classes register per-property destroyer
 * callbacks through RegisterPropertyDestroyer. Dispose(true) runs those callbacks first, then
 * disposes the observer handle, and disposes the native handle last. The finalizer does nothing,
 * so handles left undisposed are released only by their own finalizers.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class CustomSegmentViewModel : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        private PropertyChangedEventHandler PropertyChangedField;
        private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedField;
        /// <summary>
        /// Owned by this view model and disposed last in Dispose(true), after the destroyers and
        /// the observer.
        /// </summary>
        protected readonly CustomSegmentHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly ModelObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast chain of destroyers; it is null until the first registration and null again
        /// after Destroy.
        /// </summary>
        private Action m_PropertyDestroyer;

        ~CustomSegmentViewModel()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscribers cannot lose each
            // other's Combine or Remove.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.PropertyChangedField = (PropertyChangedEventHandler) Delegate.Combine(this.PropertyChangedField, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.PropertyChangedField = (PropertyChangedEventHandler) Delegate.Remove(this.PropertyChangedField, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copying the field first means a handler removed on another thread between the null
            // check and the call cannot null out the invocation.
            PropertyChangedEventHandler handler = this.PropertyChangedField;
            if (handler != null)
            {
                handler(sender, e);
            }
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
                this.ErrorsChangedField = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine(this.ErrorsChangedField, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ErrorsChangedField = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove(this.ErrorsChangedField, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.ErrorsChangedField;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        [Browsable(false)]
        public unsafe ISolidsHoleCustomSegment* RawNativeModel
        {
            get
            {
                // Keeping this alive keeps m_spNativeModel reachable until the read finishes, so
                // the handle's finalizer cannot free the holder mid-read.
                ISolidsHoleCustomSegment* nativeObject = this.m_spNativeModel.GetCustomSegment();
                GC.KeepAlive(this);
                return nativeObject;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Skips a destroyer already in the chain. Delegates compare equal by target and
            // method, so registering the same method of the same instance twice leaves one entry,
            // and Destroy calls it once.
            if ((this.m_PropertyDestroyer != null) && (Array.LastIndexOf<Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) != -1))
            {
                GC.KeepAlive(this);
            }
            else
            {
                this.m_PropertyDestroyer = (Action) Delegate.Combine(this.m_PropertyDestroyer, destroyer);
                GC.KeepAlive(this);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Each later step sits in a finally, so the observer and the native handle are
            // disposed even if a destroyer or the observer throws. Destroyers run while both
            // handles are still open. The false branch does nothing.
            if (disposing)
            {
                try
                {
                    this.Destroy();
                }
                finally
                {
                    try
                    {
                        ((IDisposable) this.m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable) this.m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Keeps the empty finalizer from running after an explicit dispose.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        private void Destroy()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // Clearing the field before invoking means a second Dispose, or a destroyer that
            // re-enters Dispose, finds null and calls nothing twice.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
