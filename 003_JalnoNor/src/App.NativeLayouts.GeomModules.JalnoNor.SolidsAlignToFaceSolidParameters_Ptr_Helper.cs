using global::System;
using System.Runtime.InteropServices;
using MCCoreBase.Interop;
using ManagedUI.Interop;

public sealed partial class NativeObserverHandle5 : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe NativeObserverHandle5(void* p)
	{
		this.pPtr = (App.NativeLayouts.GraniteSlot*)Module1.NewHolder(p);
	}

	/// <summary>
	/// Native slot that holds the observer target; reset swaps the target it points to.
	/// </summary>
	unsafe App.NativeLayouts.GraniteSlot* pPtr = null;

	unsafe public void reset(global::ManagedUI.Interop.NativeObserverTarget* ptr)
	{
		// Passes the new target to the native reset, which replaces whatever the slot held before.
		NativeObserverTarget_Ptr__resetptr(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				InternalRelease();
				return;
			}

			InternalFinalize();
		}

		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
			global::System.GC.KeepAlive(this);
		}

	private unsafe void InternalRelease()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void InternalFinalize()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	// Stores the new target in the slot.
	private static unsafe void NativeObserverTarget_Ptr__resetptr(App.NativeLayouts.GraniteSlot* p0, global::ManagedUI.Interop.NativeObserverTarget* p1)
	{
		*(void**)p0 = p1;
	}
}
