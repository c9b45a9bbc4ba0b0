/*
 * Owns a native holder that Module1.NewHolder allocates around a raw pointer. GetTarget and
 * op_MemberSelection both read the holder's first 8 bytes as the target, and reset hands the
 * holder to Module1.wzl. Explicit Dispose and the finalizer both call reset, and Dispose
 * suppresses finalization so the GC does not reset a disposed instance again.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed class NativeCollectionObserver : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe NativeCollectionObserver(void* p)
	{
		this.pPtr = (NativeLayouts.NativeZephyr*)Module1.NewHolder(p);
	}

	private unsafe NativeLayouts.NativeZephyr* pPtr;

	~NativeCollectionObserver()
	{
		Dispose(disposing: false);
	}

	public unsafe ManagedUI.Interop.NativeCollection2* GetTarget()
	{
		long value = *(long*)pPtr;
		// KeepAlive stops the finalizer from running reset while the holder is being read.
		GC.KeepAlive(this);
		return (ManagedUI.Interop.NativeCollection2*)value;
	}

	[SpecialName]
	public unsafe ManagedUI.Interop.NativeCollection2* op_MemberSelection()
	{
		long value = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ManagedUI.Interop.NativeCollection2*)value;
	}

	public unsafe void reset()
	{
		Module1.wzl(pPtr);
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
