using System;

public sealed partial class NativeModelHandle5 : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe NativeModelHandle5(void* p)
	{
		this.pPtr = (NativeLayouts.NativeIsthmus*)Module1.NewHolder(p);
	}

	private unsafe NativeLayouts.NativeIsthmus* pPtr;

	/// <summary>
	/// Reads the first pointer stored in the native block; valid only while this handle is
	/// undisposed.
	/// </summary>
	public unsafe ISolidsRevolveManager* GetRevolveManager()
	{
		ISolidsRevolveManager* result = *(ISolidsRevolveManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe ISolidsRevolveManager* GetPointer()
	{
		ISolidsRevolveManager* result = *(ISolidsRevolveManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		NativeModule.ResetNativeModel(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Explicit disposal and finalization take different native release paths.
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
