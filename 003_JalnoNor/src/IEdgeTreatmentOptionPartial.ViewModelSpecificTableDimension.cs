/*
 * Native-holder handles for the fillet option and its observer. FilletOptionHandle reads the
 * fillet option interface pointer out of its holder and resets it through Module1.lhg.
 * FilletObserverHandle2 forwards a fillet observer interface into its holder through Module1.lpp.
 * Both hold one raw holder pointer that either dispose path releases through Module1.FreeHolder.
 * GC.KeepAlive follows each native access so the handle outlives that call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using App.NativeLayouts;

public sealed partial class FilletOptionHandle : IDisposable
{
	private unsafe NativeFilletOption* pPtr;

	public unsafe IFilletEdgeTreatmentOption* GetPointer()
	{
		// Interprets the holder's first 64-bit word as the IFilletEdgeTreatmentOption pointer.
		long num = *(long*)pPtr;
		GC.KeepAlive(this);
		return (IFilletEdgeTreatmentOption*)num;
	}

	[SpecialName]
	public unsafe IFilletEdgeTreatmentOption* op_MemberSelection()
	{
		long num = *(long*)pPtr;
		GC.KeepAlive(this);
		return (IFilletEdgeTreatmentOption*)num;
	}

	public unsafe void reset()
	{
		// Passes the holder to Module1.lhg; FilletViewModelBase calls this while tearing down,
		// before disposing the handle.
		Module1.lhg(pPtr);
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

public sealed partial class FilletObserverHandle2 : IDisposable
{
	private unsafe AmberSlot* pPtr;

	/// <summary>
	/// With disposing true only DestroyManaged runs; otherwise only DestroyNative, and both free
	/// the same holder.
	/// </summary>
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

	/// <summary>
	/// Hands this handle's holder and the observer pointer to Module1.lpp.
	/// </summary>
	public unsafe void reset(ManagedUI.Interop.NativeFilletObserverInterface* ptr)
	{
		Module1.lpp(pPtr, ptr);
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
