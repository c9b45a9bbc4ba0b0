/*
 * Read-only observable list of SolidInstanceReferenceViewModel items over a native collection
 * source. It keeps the source in a NativeHandle, an optional item-wrapping delegate, and a
 * collection-observer handle created around a null pointer. Change notifications pass through only
 * while that observer holds a non-null connector. Dispose(true) resets the source, drops the
 * delegate, releases and resets the observer, disposes each non-null item, then disposes the
 * observer and source handles.
 */
using JalnoNor.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	public partial class ViewModelCollectionBase : ReadOnlyObservableCollection<SolidInstanceReferenceViewModel>, IDisposable
	{
		/// <summary>
		/// Wraps the native collection; its items come from the native side as they are added.
		/// </summary>
		unsafe public ViewModelCollectionBase(NativeRecord29* input)
			: this(input, null, 0)
		{
		}

		/// <summary>
		/// Passes the base a new ObservableCollection, which is why ObservableItems can cast Items
		/// back to that type; the third argument is not read.
		/// </summary>
		unsafe public ViewModelCollectionBase(NativeRecord29* input, ProxyWrapping wrapping, int unused)
			: base(new System.Collections.ObjectModel.ObservableCollection<SolidInstanceReferenceViewModel>())
		{
			m_ProxyWrapping = wrapping;
			m_spWrapping = new NativeHandle((NativeLayouts.NativeCollectionSource*)input);
			m_spCollectionObserver = new CollectionObserverHandle2(null);
		}

		unsafe public delegate SolidInstanceReferenceViewModel ProxyWrapping(global::IObservableModelProxy* pItem);

		protected ObservableCollection<SolidInstanceReferenceViewModel> ObservableItems
		{
			get { return (ObservableCollection<SolidInstanceReferenceViewModel>)Items; }
		}

		private bool m_IsDisposed = false;
		private ProxyWrapping m_ProxyWrapping = null;
		private readonly NativeHandle m_spWrapping;
		private readonly CollectionObserverHandle2 m_spCollectionObserver;
		
		unsafe private void DisposeResources()
		{
            if (m_IsDisposed) return;
            m_spWrapping.reset();
            m_ProxyWrapping = null;

            // The connector is released before reset runs on its holder.
            Module1.ReleaseCollectionObserver(m_spCollectionObserver.op_MemberSelection());

            m_spCollectionObserver.reset();

            // Items are disposed after the observer is detached, and null entries are skipped.
            foreach (SolidInstanceReferenceViewModel item in ObservableItems)
				if (item != null)
					((IDisposable)item).Dispose();

			if (!m_IsDisposed)
			{
				FinalizeResources();
				m_IsDisposed = true;
			}
		}

		private void FinalizeResources()
		{
		}

		unsafe protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
		{
			// While the observer holder's pointer is null, collection changes raise no
			// CollectionChanged event.
			if (m_spCollectionObserver.GetNativePointer() != null)
				base.OnCollectionChanged(args);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
		{
			if (bDisposing)
			{
                try
                {
                    DisposeResources();
                }
                finally
                {
                    try
                    {
                        m_spCollectionObserver.Dispose();
                    }
                    finally
                    {
                        m_spWrapping.Dispose();
                    }
                }
			}
            else
            {
                // The finalizer path only calls FinalizeResources, which is empty.
                FinalizeResources();
            }
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	};  // ViewModelCollectionBase
}
