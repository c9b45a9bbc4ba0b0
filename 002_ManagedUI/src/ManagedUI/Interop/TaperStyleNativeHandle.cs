/*
 * Owns a native holder that stores an ISolidsHoleTaperStyle pointer in its first slot. get and
 * op_MemberSelection read that pointer back, reset passes the holder to
 * ReleaseTaperStyleNativeHandle, and Dispose frees the holder through FreeHolder.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using static NativeModule;

namespace ManagedUI.Interop
{
	public sealed partial class TaperStyleNativeHandle : IDisposable
	{
		/// <summary>
		/// Allocates the holder and stores the pointer it wraps in its first slot.
		/// </summary>
		public unsafe TaperStyleNativeHandle(void* p)
		{
			this.pPtr = (NativeSpindle*)Module1.NewHolder(p);
		}

		private unsafe NativeSpindle* pPtr;

		public unsafe ISolidsHoleTaperStyle* get()
		{
			try
			{
				// The first pointer-sized slot of the holder is read as the style pointer;
				// op_MemberSelection reads the same slot and returns the same value.
				return *(ISolidsHoleTaperStyle**)pPtr;
			}
			finally
			{
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		public unsafe ISolidsHoleTaperStyle* op_MemberSelection()
		{
			try
			{
				return *(ISolidsHoleTaperStyle**)pPtr;
			}
			finally
			{
				GC.KeepAlive(this);
			}
		}

		public unsafe void reset()
		{
			// The holder goes to the native release call; pPtr itself is not changed here.
			ReleaseTaperStyleNativeHandle(pPtr);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions()]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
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
			// SuppressFinalize follows the explicit free, so the runtime does not run the
			// finalization path as well.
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
