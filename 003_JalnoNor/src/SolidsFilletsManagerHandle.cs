/*
 * Keeps a native fillets manager pointer in a holder from Module1.NewHolder and returns it through
 * GetNativeModel and op_MemberSelection. NativeViewModelBase3 calls reset on it during disposal
 * and then calls Dispose, which frees the holder on either path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SolidsFilletsManagerHandle : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe SolidsFilletsManagerHandle(void* p)
	{
		this.pPtr = (App.NativeLayouts.UmberRecord*)Module1.NewHolder(p);
	}

	private unsafe App.NativeLayouts.UmberRecord* pPtr;

	[SpecialName]
	public unsafe ISolidsModifySolidFilletsManager* op_MemberSelection()
	{
		return GetNativeModel();
	}

	public unsafe ISolidsModifySolidFilletsManager* GetNativeModel()
	{
		try
		{
			// Treats the holder as a pointer to a pointer and reads its first slot.
			return *(ISolidsModifySolidFilletsManager**)pPtr;
		}
		finally
		{
			GC.KeepAlive(this);
		}
	}

	public unsafe void reset()
	{
		try
		{
			// The native reset goes through the holder, which stays allocated until Dispose.
			Module1.ResetSolidsFilletsManager(pPtr);
		}
		finally
		{
			GC.KeepAlive(this);
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both values of disposing free the holder the same way.
		if (disposing)
		{
			ReleaseOnDispose();
			return;
		}
		ReleaseOnFinalize();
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
