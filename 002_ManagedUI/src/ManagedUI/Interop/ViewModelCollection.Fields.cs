/*
 * Declares the state a view-model collection keeps: an empty observable list to start with, an
 * optional delegate for wrapping proxies, a holder for the native input, and an observer handle
 * created over null.
 */
using System.Collections.ObjectModel;

namespace ManagedUI.Interop {
    /// <summary>
    /// The fields and constructor of ViewModelCollection that its other part uses.
    /// </summary>
    public partial class ViewModelCollection {
        /// <summary>
        /// Turns one native proxy into the managed item that the collection stores.
        /// </summary>
        public unsafe delegate IViewModelBase ProxyWrapping(global::IObservableModelProxy* proxy);

        private bool m_IsDisposed;
        private ProxyWrapping m_ProxyWrapping;
        private readonly NativePointerHolder m_spWrapping;
        private readonly global::CollectionObserverHandle m_spCollectionObserver;

        public unsafe ViewModelCollection(NativeRecord36* input, ProxyWrapping wrapping = null)
            : base(new ObservableCollection<IViewModelBase>()) {
            m_ProxyWrapping = wrapping;
            m_spWrapping = new NativePointerHolder(input);
            m_spCollectionObserver = new global::CollectionObserverHandle(null);
        }
    }
}

public sealed partial class CollectionObserverHandle
{
    public unsafe CollectionObserver2* @get() => GetPointer();
}
