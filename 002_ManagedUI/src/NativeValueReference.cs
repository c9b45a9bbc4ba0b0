/*
 * Owns a 16-byte native block that refers to a NativeValueBlock. Module1.xca builds the block in
 * memory from Module1.new, and Module1.wzj releases it on reset, Dispose or finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed class NativeValueReference : IDisposable
{
	private unsafe NativeLayouts.NativeBlock16_40* pPtr;

	public unsafe NativeValueReference(NativeLayouts.NativeValueBlock* t)
	{
		NativeLayouts.NativeBlock16_40* memory = (NativeLayouts.NativeBlock16_40*)Module1.@new(16uL);
		bool constructed = false;
		NativeLayouts.NativeBlock16_40* pointer;
		try
		{
			if (memory != null)
			{
				pointer = Module1.xca(memory, t);
			}
			else
			{
				pointer = null;
			}
			constructed = true;
		}
		finally
		{
			// If xca throws, constructed stays false and the 16 bytes are freed before the
			// exception leaves. A null allocation skips xca and leaves pPtr null with nothing to
			// free.
			if (!constructed)
			{
				Module1.delete((void*)memory, 16uL);
			}
		}
		pPtr = pointer;
	}

	~NativeValueReference()
	{
		Dispose(disposing: false);
	}

	public unsafe NativeLayouts.NativeValueBlock* GetTarget()
	{
		long value = *(long*)pPtr;
		GC.KeepAlive(this);
		return (NativeLayouts.NativeValueBlock*)value;
	}

	public unsafe void reset()
	{
		Module1.wzj(pPtr);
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
