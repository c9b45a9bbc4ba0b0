/*
 * Base for segment-style view models backed by a SegmentStyleNativeModel handle and a
 * SegmentStyleModelObserver. It offers lock-protected PropertyChanged and ErrorsChanged events. It
 * keeps a combined delegate of property destroyers that run once at teardown. Dispose(true) runs
 * those destroyers, then disposes the model observer, then the native model; nested finally blocks
 * keep later steps running if one throws.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SegmentStyleViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly SegmentStyleNativeModel m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Marks property teardown in progress for derived destroyers; it is never reset at this
        /// level.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly SegmentStyleModelObserver m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so simultaneous add and remove calls cannot
            // drop a subscriber.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChanged += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChanged -= value;
                GC.KeepAlive(this);
            }
        }

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The local copy guards against the handler becoming null between the check and the
            // call.
            PropertyChangedEventHandler handler = this.m_PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors { [return: MarshalAs(UnmanagedType.U1)] get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged -= value;
                GC.KeepAlive(this);
            }
        }

        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            // Uses the same local-copy guard for error notifications.
            EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public bool IsInvalid { [return: MarshalAs(UnmanagedType.U1)] get; }

        [Browsable(false)]
        public unsafe ISolidsHoleCustomSegment.IEditableSegmentStyleEnum* RawNativeModel
        {
            get
            {
                // Reads the first field of the native model holder, so it requires that handle to
                // be undisposed.
                ISolidsHoleCustomSegment.IEditableSegmentStyleEnum* xPtr = this.m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return xPtr;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // The destroyer is appended only if no equal delegate (same target and same method) is
            // already in the list, so double registration runs it once.
            if ((this.m_PropertyDestroyer == null) || (Array.LastIndexOf<Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
            {
                // Combine with a null first argument simply returns destroyer.
                this.m_PropertyDestroyer = (Action) Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Nothing is released when disposing is false.
            if (disposing)
            {
                try
                {
                    // Destroyers execute before either native handle is disposed.
                    this.ReleaseResources();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        this.m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void ReleaseResources()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // Clearing first means a second Dispose runs no destroyers. If one destroyer throws,
            // the remaining ones in the list never run.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
