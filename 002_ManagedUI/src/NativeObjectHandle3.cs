/*
 * Wraps a pointer to a native plaster holder. reset clears its contents through a native call, and
 * both the Dispose(true) and Dispose(false) paths release the holder through Module1.FreeHolder,
 * which takes the pointer by reference.
 */
using System;
using NativeLayouts;

public sealed unsafe partial class NativeObjectHandle3 : IDisposable
{
	private NativePlaster* pPtr;

	public void reset()
	{
		NativeMethods.ResetPlaster(pPtr);
		GC.KeepAlive(this);
	}

	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			DestroyHandle();
		}
		else
		{
			FinalizeHandle();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

   private unsafe void DestroyHandle()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void FinalizeHandle()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}
