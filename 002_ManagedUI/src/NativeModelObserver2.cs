/*
 * Wraps a pointer to a native observer holder: reset forwards it to
 * NativeModule.ResetObserverPointer, and both Dispose paths release it through the same
 * Module1.FreeHolder call.
 */
using System;

public sealed partial class NativeModelObserver2 : IDisposable
{
	private unsafe NativeLayouts.NativeIntrados* pPtr;

	public unsafe void reset()
	{
		NativeModule.ResetObserverPointer(pPtr);
		// Keeps this wrapper reachable until the native reset has returned.
		GC.KeepAlive(this);
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
	{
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
