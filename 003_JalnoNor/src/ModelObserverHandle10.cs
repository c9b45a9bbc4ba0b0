using System;
using System.Runtime.ExceptionServices;
using App.NativeLayouts;
using ManagedUI.Interop;

public unsafe sealed partial class ModelObserverHandle10 : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe ModelObserverHandle10(void* p)
	{
		this.pPtr = (UmberSlot*)Module1.NewHolder(p);
	}

	private UmberSlot* pPtr;

    /// <summary>
    /// Passes the new observer implementation to the native slot. The slot is reset to point at it.
    /// </summary>
    public void reset(NativeModelObserverImpl* ptr)
	{
		NativeMethods.ResetModelObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		// Explicit disposal releases the managed side. A finalizer run releases the native side
		// instead.
		if (disposing)
			DisposeManaged();
		else
			DisposeNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe void DisposeManaged()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void DisposeNative()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}
}
