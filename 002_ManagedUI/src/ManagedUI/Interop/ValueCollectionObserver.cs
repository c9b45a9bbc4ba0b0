using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using static NativeModule;

namespace ManagedUI.Interop
{
	public sealed partial class ValueCollectionObserver : IDisposable
	{
		private unsafe NativeEaves* pPtr;

		/// <summary>
		/// Allocates the holder and stores the pointer it wraps in its first slot.
		/// </summary>
		public unsafe ValueCollectionObserver(void* p)
		{
			this.pPtr = (NativeEaves*)Module1.NewHolder(p);
		}

		[SpecialName]
		public unsafe PtrE* op_MemberSelection()
		{
			try
			{
				// Reads the first pointer stored at the start of the native block, which is the
				// observer interface.
				return *(PtrE**)pPtr;
			}
			finally
			{
				GC.KeepAlive(this);
			}
		}

		public unsafe void reset()
		{
			// Releases the native observer; after this, the pointer from op_MemberSelection must
			// not be used.
			ReleaseValueCollectionObserver(pPtr);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions()]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// Dispose(true) runs the managed disposal path, while a call from a finalizer runs
			// only the finalization cleanup.
			if (A_0)
			{
				OnDispose();
			}
			else
			{
				OnFinalize();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private unsafe void OnDispose()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}

		private unsafe void OnFinalize()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}
	}
}
