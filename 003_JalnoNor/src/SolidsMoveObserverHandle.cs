/*
 * Wraps a native move observer holder. reset hands a NativeMoveObserverImpl pointer, together with
 * the holder, to Module1.ResetMoveObserver, and Dispose frees the holder.
 * SolidsMoveNativeViewModelBase disposes it after resetting the move manager.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class SolidsMoveObserverHandle : IDisposable
{
	private unsafe App.NativeLayouts.ThistleBlock* pPtr;

	public unsafe void reset(NativeMoveObserverImpl* ptr)
	{
		try
		{
			Module1.ResetMoveObserver(pPtr, ptr);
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
