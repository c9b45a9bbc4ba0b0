/*
 * Wraps two native holders in disposable handles. One exposes the option-method interface pointer
 * stored at the start of its holder and can reset it. The other passes a native observer interface
 * into its holder through reset. Both free their holder through Module1.FreeHolder on either
 * dispose path, and call GC.KeepAlive after each native access so the handle stays reachable until
 * that access returns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using App.NativeLayouts;

public sealed partial class EditableOptionMethodHandle : IDisposable
{
	private unsafe NativeEditableOptionMethod* pPtr;

	public unsafe IEdgeTreatmentOptions.IEditableOptionMethod* GetPointer()
	{
		// Reads the holder's first 64-bit word and casts it to the interface pointer, which relies
		// on pointers being 8 bytes wide.
		long num = *(long*)pPtr;
		GC.KeepAlive(this);
		return (IEdgeTreatmentOptions.IEditableOptionMethod*)num;
	}

	/// <summary>
	/// Same read as GetPointer, exposed under the special name for member access.
	/// </summary>
	[SpecialName]
	public unsafe IEdgeTreatmentOptions.IEditableOptionMethod* op_MemberSelection()
	{
		long num = *(long*)pPtr;
		GC.KeepAlive(this);
		return (IEdgeTreatmentOptions.IEditableOptionMethod*)num;
	}

	public unsafe void reset()
	{
		Module1.lhd(pPtr);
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
	/// Frees through the managed path, then removes the handle from the finalization queue.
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

public sealed partial class EditableOptionObserverHandle : IDisposable
{
	private unsafe YarrowCell* pPtr;

	/// <summary>
	/// Passes this handle's holder and the given observer interface pointer to Module1.lin.
	/// </summary>
	public unsafe void reset(ManagedUI.Interop.NativeEditableObserverInterface* ptr)
	{
		Module1.lin(pPtr, ptr);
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
