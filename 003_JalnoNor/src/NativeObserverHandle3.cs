using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using App.NativeLayouts;
using ManagedUI.Interop;

public sealed partial class NativeObserverHandle3 : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeObserverHandle3(void* p)
    {
        this.pPtr = (WillowBlock*)Module1.NewHolder(p);
    }

    unsafe private WillowBlock* pPtr;

	/// <summary>
	/// Points the native block at a new observer; the handle stays alive for the whole native call.
	/// </summary>
	public unsafe void reset(NativeObserver2* ptr)
	{
		Module1.ResetNativeObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		if(A_0)
		{
			ReleaseOnDispose();
		}
		else
		{
			ReleaseOnFinalize();
		}
	}

	/// <summary>
	/// Finalization is suppressed once the handle has been disposed explicitly.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe void ReleaseOnDispose()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void ReleaseOnFinalize()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}
}
