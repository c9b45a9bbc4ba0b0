/*
 * Presents a native entity reference collection as a read-only observable collection of view
 * models, backed by an inner list that starts empty. The constructor stores the wrapping delegate,
 * takes the native collection into a SolidEntityCollectionHandle and creates a collection observer
 * handle over a null pointer. Disposal detaches both handles, disposes each contained view model,
 * and then disposes the handles themselves.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[DefaultMember("Item")]
	public partial class SolidEntityReferenceViewModelCollectionBase :
		ReadOnlyObservableCollection<JalnoNor.Interop.SolidEntityReferenceViewModel>, IDisposable
	{
		private bool m_IsDisposed;
		private ProxyWrapping m_ProxyWrapping;
		private readonly global::SolidEntityCollectionHandle m_spWrapping;
		private readonly global::CollectionObserverHandle m_spCollectionObserver;

		public unsafe delegate JalnoNor.Interop.SolidEntityReferenceViewModel ProxyWrapping(global::IObservableModelProxy* proxy);

		/// <summary>
		/// Starts empty; nothing is read from the native collection here.
		/// </summary>
		protected unsafe SolidEntityReferenceViewModelCollectionBase(SolidEntityReferenceCollectionNative* input, ProxyWrapping wrapping, int A_2)
			: base(new ObservableCollection<JalnoNor.Interop.SolidEntityReferenceViewModel>())
		{
			m_ProxyWrapping = wrapping;
			m_spWrapping = new global::SolidEntityCollectionHandle((App.NativeLayouts.CollectionSource*)input);
			m_spCollectionObserver = new global::CollectionObserverHandle(null);
		}

		protected unsafe SolidEntityReferenceViewModelCollectionBase(SolidEntityReferenceCollectionNative* input)
			: this(input, null, 0)
		{
		}

		private unsafe void DeterministicDisposeImpl()
		{
			// Repeat calls return here, so the handles are detached and the view models disposed
			// only once.
			if (m_IsDisposed) return;
			m_spWrapping.op_Assign(null);
			m_ProxyWrapping = null;
			// The observer's current pointer goes to Module1.mlf before op_Assign(null) replaces
			// it, so that call still sees the live value.
			global::Module1.mlf(m_spCollectionObserver.op_MemberSelection());
			m_spCollectionObserver.op_Assign(null);

			// Elements may be null, so each is checked before Dispose.
			foreach (JalnoNor.Interop.SolidEntityReferenceViewModel viewModel in this)
			{
				if (viewModel != null)
					viewModel.Dispose();
			}

			if (!m_IsDisposed)
			{
				ReleaseUnmanagedResources();
				m_IsDisposed = true;
			}
		}

		private void ReleaseUnmanagedResources()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DeterministicDisposeImpl();
				}
				finally
				{
					// The wrapping handle is disposed in finally even if the observer handle's
					// disposal throws.
					try
					{m_spCollectionObserver.Dispose();}
					finally
					{m_spWrapping.Dispose();}
				}
			}
			else
			{
				ReleaseUnmanagedResources();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
