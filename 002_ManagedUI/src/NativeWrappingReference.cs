/*
 * Owns a 16-byte native block that refers to a NativeBlockA. Module1.xvb builds it, and
 * Module1.xmi releases it on reset, Dispose or finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed class NativeWrappingReference : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_44* pPtr;

	public unsafe NativeWrappingReference(NativeLayouts.NativeBlockA* t)
	{
		NativeLayouts.NativeBlock16_44* memory = (NativeLayouts.NativeBlock16_44*)Module1.@new(16uL);
		bool constructed = false;
		NativeLayouts.NativeBlock16_44* pointer;
		try
		{
			if (memory != null)
			{
				pointer = Module1.xvb(memory, t);
			}
			else
			{
				pointer = null;
			}
			constructed = true;
		}
		finally
		{
			// Frees the raw 16 bytes only when xvb threw, so a failed construction does not leak.
			// When Module1.new returns null, xvb is skipped and pPtr stays null.
			if (!constructed)
			{
				Module1.delete((void*)memory, 16uL);
			}
		}
		pPtr = pointer;
	}

	~NativeWrappingReference()
	{
		Dispose(disposing: false);
	}

	public unsafe NativeLayouts.NativeBlockA* GetTarget()
	{
		long value = *(long*)pPtr;
		// KeepAlive prevents the finalizer from releasing the block during the read.
		GC.KeepAlive(this);
		return (NativeLayouts.NativeBlockA*)value;
	}

	public unsafe void reset()
	{
		Module1.xmi(pPtr);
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
