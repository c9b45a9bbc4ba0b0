/*
 * Handles for the top-level edge-treatment options and their observer, each owning one native
 * holder pointer. The options handle reads the top-level interface pointer from the start of its
 * holder and resets it through Module1.lhf. The observer handle forwards an options observer
 * interface into its holder through Module1.lil. Both release the holder through
 * Module1.FreeHolder when disposed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using App.NativeLayouts;

public sealed partial class EdgeTreatmentOptionsTopHandle : IDisposable
{
	private unsafe NativeOptionsTop* pPtr;

	public unsafe IEdgeTreatmentOptionsTop* GetPointer()
	{
		// Dereferences the holder as a 64-bit value and casts it to IEdgeTreatmentOptionsTop, so
		// the result follows whatever pointer the holder currently stores.
		long num = *(long*)pPtr;
		GC.KeepAlive(this);
		return (IEdgeTreatmentOptionsTop*)num;
	}

	[SpecialName]
	public unsafe IEdgeTreatmentOptionsTop* op_MemberSelection()
	{
		long num = *(long*)pPtr;
		GC.KeepAlive(this);
		return (IEdgeTreatmentOptionsTop*)num;
	}

	public unsafe void reset()
	{
		// Passes the holder to Module1.lhf; EdgeTreatmentOptionsTopViewModelBase does this after
		// clearing its registered properties.
		Module1.lhf(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyManaged();
			return;
		}
		DestroyNative();
	}

	/// <summary>
	/// GC.KeepAlive keeps the handle reachable until Dispose(true) and SuppressFinalize have both
	/// finished.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe void DestroyManaged()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void DestroyNative()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}
}

public sealed partial class EdgeTreatmentOptionsObserverHandle : IDisposable
{
	private unsafe AlderCell* pPtr;

	/// <summary>
	/// Forwards the observer pointer together with this handle's holder to Module1.lil.
	/// </summary>
	public unsafe void reset(ManagedUI.Interop.NativeOptionsObserverInterface* ptr)
	{
		Module1.lil(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyManaged();
			return;
		}
		DestroyNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe void DestroyManaged()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void DestroyNative()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}
}
