/*
 * Handles disposal and change notification for a read-only observable collection of view models
 * that holds native handles. The public Dispose calls Dispose(true), which runs DisposeManaged and
 * then disposes the observer and wrapping handles in nested finally blocks, so each of those steps
 * runs even if an earlier one throws.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop {
    /// <summary>
    /// This is a read-only collection.
    /// </summary>
    [DefaultMember("Item")]
    public partial class ViewModelCollection : ReadOnlyObservableCollection<IViewModelBase>, IDisposable {
        /// <summary>
        /// The m_IsDisposed guard makes repeat calls return at once.
        /// </summary>
        private unsafe void DisposeManaged() {
            if (m_IsDisposed) return;
            m_spWrapping.reset();

            m_ProxyWrapping = null;

            // The observer pointer is handed to Module1.yxk before the reset on the next line
            // clears it.
            global::Module1.yxk(m_spCollectionObserver.op_MemberSelection());

            m_spCollectionObserver.reset();

            // Only items that implement IDisposable are disposed; other items are left as they
            // are.
            foreach (IViewModelBase item in ObservableItems) {
                IDisposable disposable;

                if ((disposable = item as IDisposable) != null) {
                    disposable.Dispose();
                }
            }

            if (!m_IsDisposed) {
                DisposeNative();
                m_IsDisposed = true;
            }
        }

        private void DisposeNative() {
        }

        protected override unsafe void OnCollectionChanged(NotifyCollectionChangedEventArgs args) {
            // Once the observer has been reset, change events are no longer raised.
            if (m_spCollectionObserver.@get() != null) {
                base.OnCollectionChanged(args);
            }
        }

        protected ObservableCollection<IViewModelBase> ObservableItems {
            // The cast throws InvalidCastException if the wrapped list is not an
            // ObservableCollection.
            get { return ((ObservableCollection<IViewModelBase>)(Items)); }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    DisposeManaged();
                } finally {
                    try {
                        ((IDisposable)(m_spCollectionObserver)).Dispose();
                    } finally {
                        ((IDisposable)(m_spWrapping)).Dispose();
                    }
                }
            } else {
                // The finalizer path skips the managed objects.
                DisposeNative();
            }
        }

        public void Dispose() {
            Dispose(true);

            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
