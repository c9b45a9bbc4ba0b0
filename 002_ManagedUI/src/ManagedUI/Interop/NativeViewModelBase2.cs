/*
 * Common base for native-backed view models. It holds a native model handle and a model observer
 * handle, and it offers synchronized PropertyChanged and ErrorsChanged events. It also collects
 * property destroyer callbacks that run once at teardown. Dispose(true) runs the destroyers, then
 * disposes the model observer, then the native model, each in a finally so a failure does not skip
 * later steps. Derived classes set m_InPropertyDestroyer while tearing down properties and
 * announce cleared values through RaisePropertyChanged.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase2 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly FilletTypeObserverHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set by derived property destroyers to mark that teardown is in progress; nothing at this
        /// level clears it.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly ProxyHandle m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized makes add and remove lock on this instance, so concurrent subscriptions
            // are not lost.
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
            // Copying to a local means a concurrent remove between the null check and the call
            // cannot make the handler null.
            PropertyChangedEventHandler handler = this.m_PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender is always this instance, whatever object originally called.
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
            // Same local-copy pattern as OnPropertyChanged, for error notifications.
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
        public unsafe ISolidsHoleCustomSegment.IEditableFilletTypeEnum* RawNativeModel
        {
            get
            {
                // Goes through m_spNativeModel, so it needs that handle to still be undisposed.
                ISolidsHoleCustomSegment.IEditableFilletTypeEnum* xPtr = this.m_spNativeModel.GetFilletType();
                GC.KeepAlive(this);
                return xPtr;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares target and method, so passing the same bound method twice
            // adds it once. Two different lambdas are both added.
            if ((this.m_PropertyDestroyer == null) || (Array.LastIndexOf<Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
            {
                // Delegate.Combine treats a null first argument as empty, so the first
                // registration just stores destroyer.
                this.m_PropertyDestroyer = (Action) Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path releases anything; Dispose(false) does nothing at this
            // level.
            if (disposing)
            {
                try
                {
                    // Destroyers run while the model observer and native model handles are still
                    // undisposed.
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
                        // The native model is disposed last, after the observer of that model.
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
            // The field is cleared before invoking, so a re-entrant call finds nothing left to
            // run. If one destroyer throws, the rest of the multicast list is skipped and will not
            // run later.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
