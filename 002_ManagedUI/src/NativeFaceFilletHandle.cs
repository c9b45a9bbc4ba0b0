using System;
using NativeLayouts;

public sealed unsafe partial class NativeFaceFilletHandle : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe NativeFaceFilletHandle(void* p)
	{
		this.pPtr = (NativeFaceFilletData*)Module1.NewHolder(p);
	}

	/// <summary>
	/// This points to native memory owned by this handle, and it is released by DestroyHandle or
	/// FinalizeHandle.
	/// </summary>
	private NativeFaceFilletData* pPtr;

	public ISolidsFaceFaceFilletManager* GetManager()
	{
		// The manager pointer is stored as the first pointer-sized field of the native data, and
		// the code reads that slot.
		ISolidsFaceFaceFilletManager* manager = *(ISolidsFaceFaceFilletManager**)pPtr;
		// This keeps the handle alive until the read is done, so the finalizer cannot free pPtr
		// during the call.
		GC.KeepAlive(this);
		return manager;
	}

	public ISolidsFaceFaceFilletManager* op_MemberSelection()
	{
		// This does the same read as GetManager and returns the same pointer.
		ISolidsFaceFaceFilletManager* manager = *(ISolidsFaceFaceFilletManager**)pPtr;
		GC.KeepAlive(this);
		return manager;
	}

	public void reset()
	{
		// The handle must stay alive while native code resets the data it points to.
		NativeMethods.ResetFaceFilletData(pPtr);
		GC.KeepAlive(this);
	}

	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			// An explicit Dispose releases the native data through the destroy path. The finalizer
			// uses the finalize path.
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
		// The native data is already released at this point, so the finalizer must not run again.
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
