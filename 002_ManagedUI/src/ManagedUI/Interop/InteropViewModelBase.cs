/*
 * Base view model for the interop layer. It holds handles to a native model and its observer,
 * raises PropertyChanged and ErrorsChanged, and keeps a multicast list of property destroyers.
 * Derived view models register each destroyer once with RegisterPropertyDestroyer. Dispose(true)
 * first runs those destroyers while the native handles are still open. It then disposes the
 * observer handle and finally the native model handle, with each step in its own finally.
 * Dispose(false) does nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class InteropViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        /// <summary>
        /// IViewModelBase.PropertyChanged implementation
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        // Runtime handle holding a smart pointer on the native model object.
        protected readonly SolidsExtrudeManagerHandle m_spNativeModel;

        protected unsafe IObservableModelProxy* m_pModelProxy;

        private readonly ModelObserverHandle8 m_spModelObserver;

        /// <summary>
        /// Derived destroy methods set this to true while tearing down a property.
        /// </summary>
        protected bool m_InPropertyDestroyer = false;

        /// <summary>
        /// Raises property changed event.
        /// </summary>
        /// <remarks> All derived view models should use this method to notify the UI of changes.</remarks>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers, the ?. makes this a no-op instead of a null dereference.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private bool m_IsDisposed = false;

        /// <summary>
        /// IViewModelBase.ErrorsChanged implementation
        /// </summary>
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        private Action m_PropertyDestroyer;

        /// <summary>
        /// Raises errors changed event.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public unsafe ISolidsExtrudeManager* RawNativeModel
        {
            get
            {
                // The pointer is read from the handle, and KeepAlive then keeps this view model,
                // and so its handle field, reachable until the read has finished.
                ISolidsExtrudeManager* result = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Delegate equality compares both target and method. Registering the same bound method
            // twice on one instance therefore adds it once, while the same method on another
            // instance counts as a new entry.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }

            GC.KeepAlive(this);
        }

        protected unsafe void InitializeReferenceCollection(ref JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection field, ISolidEntityReferenceCollection* collection)
        {
            // Assigns through ref, so the caller's field is replaced by a new collection wrapping
            // the native pointer.
            field = new JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection(collection);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Destroyers run first so they can still reach the native model. If one
                    // throws, later destroyers in the chain are skipped, but the finally blocks
                    // still release both handles.
                    DestroyManagedResources();
                }
                finally
                {
                    try
                    {
                        // The observer is released before the native model, and the nested finally
                        // releases the model even if the observer disposal throws.
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            // The finalizer is suppressed because Dispose(true) has already released both handles.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void DestroyManagedResources()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // The field is cleared before the invocation, so a second Dispose finds null and runs
            // nothing. A destroyer registered during the invocation goes into a new chain that
            // this call does not run.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
