/*
 * Owns a native holder that stores a manager pointer. The constructor allocates the holder, the
 * accessors read the pointer back, reset hands the holder to the native reset routine, and
 * disposal frees it on either path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using App.NativeLayouts;

public sealed partial class NativeModelHandle2 : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeModelHandle2(void* p)
    {
        this.pPtr = (ZephyrRecord*)Module1.NewHolder(p);
    }

    unsafe private ZephyrRecord* pPtr;

	public unsafe ISolidsRectangularPatternManager* GetNativeModel()
	{
		// The first eight bytes of the holder are read as the pointer value. GC.KeepAlive keeps
		// this handle reachable until that read has finished.
		long result = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ISolidsRectangularPatternManager*)result;
	}

	[SpecialName]
	public unsafe ISolidsRectangularPatternManager* op_MemberSelection()
	{
		long result = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ISolidsRectangularPatternManager*)result;
	}

	public unsafe void reset()
	{
		Module1.ResetNativeModel(pPtr);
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
