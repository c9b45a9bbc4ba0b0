/*
 * Keeps a native draft-to-plane manager pointer inside a holder allocated by Module1.NewHolder,
 * whose first slot is that pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using App.NativeLayouts;

public unsafe sealed partial class SolidsDraftToPlaneManagerHandle : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe SolidsDraftToPlaneManagerHandle(void* p)
	{
		this.pPtr = (NativeSolidsDraftToPlaneManager*)Module1.NewHolder(p);
	}

	private NativeSolidsDraftToPlaneManager* pPtr;

    public ISolidsDraftToPlaneManager* GetNativeModel()
    {
        // Reads the holder's first slot as the manager pointer, so this returns whatever the
        // constructor stored there.
        ISolidsDraftToPlaneManager* nativeModel = *(ISolidsDraftToPlaneManager**)pPtr;
        GC.KeepAlive(this);
        return nativeModel;
    }
    [SpecialName()]
    public ISolidsDraftToPlaneManager* op_MemberSelection()
    {
        // Same read as GetNativeModel.
        ISolidsDraftToPlaneManager* nativeModel = *(ISolidsDraftToPlaneManager**)pPtr;
        GC.KeepAlive(this);
        return nativeModel;
    }

	public void reset()
	{
		// Releases the manager through the holder but leaves the holder allocated; Dispose frees
		// it.
		NativeMethods.ReleaseSolidsDraftToPlaneManager(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		// Both branches free the holder; passing the field by ref lets FreeHolder update it.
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
