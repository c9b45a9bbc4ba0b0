using System;

public sealed partial class NativeModelObserverHandle4 : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe NativeModelObserverHandle4(void* p)
	{
		this.pPtr = (NativeLayouts.NativeBlock16_24*)Module1.NewHolder(p);
	}

	private unsafe NativeLayouts.NativeBlock16_24* pPtr;

	public unsafe void reset()
	{
		NativeModule.ResetModelObserver(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Same split as the model handle: explicit disposal versus the finalizer path.
	/// </summary>
	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			DisposeNativePointer();
		}
		else
		{
			FinalizeNativePointer();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

   private unsafe void DisposeNativePointer()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void FinalizeNativePointer()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}
