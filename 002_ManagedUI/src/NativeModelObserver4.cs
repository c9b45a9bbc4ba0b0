/*
 * Owns a native observer pointer that Module1.xly releases on reset. Explicit Dispose and the
 * finalizer both reset it, and Dispose suppresses finalization so the GC does not repeat the
 * release.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed class NativeModelObserver4 : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_03* pPtr;

	~NativeModelObserver4()
	{
		Dispose(disposing: false);
	}

	public unsafe void reset()
	{
		Module1.xly(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			reset();
		}
		else
		{
			reset();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
