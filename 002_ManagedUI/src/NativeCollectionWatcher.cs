/*
 * Uses the same ownership pattern as NativeCollectionObserver, for an InteropNodeB target.
 * Module1.NewHolder allocates the holder, both accessors read its first 8 bytes, and reset passes
 * it to Module1.xmk.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed class NativeCollectionWatcher : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe NativeCollectionWatcher(void* p)
	{
		this.pPtr = (NativeLayouts.NativeDonjon*)Module1.NewHolder(p);
	}

	private unsafe NativeLayouts.NativeDonjon* pPtr;

	~NativeCollectionWatcher()
	{
		Dispose(disposing: false);
	}

	public unsafe ManagedUI.Interop.InteropNodeB* GetTarget()
	{
		long value = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ManagedUI.Interop.InteropNodeB*)value;
	}

	[SpecialName]
	public unsafe ManagedUI.Interop.InteropNodeB* op_MemberSelection()
	{
		long value = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ManagedUI.Interop.InteropNodeB*)value;
	}

	public unsafe void reset()
	{
		Module1.xmk(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches reset, so finalizing and explicit disposal release the holder the same
		// way; Dispose suppresses the finalizer afterwards.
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
