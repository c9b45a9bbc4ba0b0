using System;
using ManagedUI.Interop;
public sealed partial class ModelObserverHandle5 : System.IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe ModelObserverHandle5(void* p)
	{
		this.pPtr = (App.NativeLayouts.HollowChunk2*)Module1.NewHolder(p);
	}

	private unsafe global::App.NativeLayouts.HollowChunk2* pPtr;
	public unsafe void reset(NativeModelLayout* ptr)
	{
		// Points the native observer at the given model; the cell pointer is cast to its own type
		// before the call.
		NativeMethods.ResetModelObserverPointer(((global::App.NativeLayouts.HollowChunk2*)pPtr), ptr);
		GC.KeepAlive(this);
	}
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
	{
		// Explicit dispose and finalization use separate release routines because only the
		// explicit path may touch other managed objects.
		if (A_0)
		{
			ReleaseOnDispose();
		}
		else
		{
			ReleaseOnFinalize();
		}
	}
	public void Dispose()
	{
		// Same pattern as the manager handle: release first, then suppress the finalizer.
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
