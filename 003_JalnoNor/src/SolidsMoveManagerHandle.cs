/*
 * Holds a native move manager pointer in a holder, returns it through GetNativeModel and
 * op_MemberSelection, resets it through Module1 and frees the holder on Dispose.
 * SolidsMoveNativeViewModelBase resets it and then disposes it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SolidsMoveManagerHandle : IDisposable
{
	private unsafe App.NativeLayouts.VelvetRecord* pPtr;

	[SpecialName]
	public unsafe ISolidsMoveManager* op_MemberSelection()
	{
		return GetNativeModel();
	}

	public unsafe ISolidsMoveManager* GetNativeModel()
	{
		try
		{
			// Reads the manager pointer from the holder's first slot.
			return *(ISolidsMoveManager**)pPtr;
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
			// Called by SolidsMoveNativeViewModelBase before the holder is freed.
			Module1.ResetSolidsMoveManager(pPtr);
		}
		finally
		{
			GC.KeepAlive(this);
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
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
