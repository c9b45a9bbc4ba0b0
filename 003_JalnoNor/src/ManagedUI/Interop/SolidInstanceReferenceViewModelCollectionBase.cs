/*
 * Presents a native solid instance reference collection as a read-only observable collection of
 * view models, backed by a fresh inner list that starts empty. Construction keeps the wrapping
 * delegate, holds the native collection in a SolidInstanceCollectionHandle and creates an
 * InstanceCollectionObserverHandle over null. Disposing detaches both handles, disposes each
 * contained view model, and finally disposes the two handles.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[DefaultMember("Item")]
	public partial class SolidInstanceReferenceViewModelCollectionBase :
		ReadOnlyObservableCollection<JalnoNor.Interop.SolidInstanceReferenceViewModel>, IDisposable
	{
		private bool m_IsDisposed;
		private ProxyWrapping m_ProxyWrapping;
		private readonly global::SolidInstanceCollectionHandle m_spWrapping;
		private readonly global::InstanceCollectionObserverHandle m_spCollectionObserver;

		public unsafe delegate JalnoNor.Interop.SolidInstanceReferenceViewModel ProxyWrapping(global::IObservableModelProxy* proxy);

		/// <summary>
		/// Starts empty; nothing is read from the native collection here.
		/// </summary>
		protected unsafe SolidInstanceReferenceViewModelCollectionBase(SolidInstanceReferenceCollectionNative* input, ProxyWrapping wrapping, int A_2)
			: base(new ObservableCollection<JalnoNor.Interop.SolidInstanceReferenceViewModel>())
		{
			m_ProxyWrapping = wrapping;
			m_spWrapping = new global::SolidInstanceCollectionHandle((App.NativeLayouts.InstanceCollectionSource*)input);
			m_spCollectionObserver = new global::InstanceCollectionObserverHandle(null);
		}

		protected unsafe SolidInstanceReferenceViewModelCollectionBase(SolidInstanceReferenceCollectionNative* input)
			: this(input, null, 0)
		{
		}

		private unsafe void DeterministicDisposeImpl()
		{
			// Makes repeated disposal a no-op after the first run.
			if (m_IsDisposed) return;
			m_spWrapping.op_Assign(null);
			m_ProxyWrapping = null;
			// Module1.mzt receives the observer's current pointer before op_Assign(null) resets
			// the holder, so the order of these two lines matters.
			global::Module1.mzt(m_spCollectionObserver.op_MemberSelection());
			m_spCollectionObserver.op_Assign(null);

			// Null entries are skipped; every other view model is disposed with the collection.
			foreach (JalnoNor.Interop.SolidInstanceReferenceViewModel viewModel in this)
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
					// m_spWrapping is still disposed in finally if the observer handle's disposal
					// throws.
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
