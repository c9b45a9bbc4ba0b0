/*
 * An owning handle to a native preset. GetTarget and op_MemberSelection both read the first 8
 * bytes at pPtr as an ISolidsHolePreset pointer, and reset releases through Module1.xpb. Dispose
 * and the finalizer both reset, and Dispose suppresses the finalizer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed class NativePresetReference : IDisposable
{
	private unsafe NativeLayouts.NativeBeacon* pPtr;

	~NativePresetReference()
	{
		Dispose(disposing: false);
	}

	public unsafe ISolidsHolePreset* GetTarget()
	{
		long value = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ISolidsHolePreset*)value;
	}

	[SpecialName]
	public unsafe ISolidsHolePreset* op_MemberSelection()
	{
		long value = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ISolidsHolePreset*)value;
	}

	public unsafe void reset()
	{
		Module1.xpb(pPtr);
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
