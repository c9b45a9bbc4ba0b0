/*
 * Two disposable handles over native holders. CopyDataHandle reads the copy-data interface pointer
 * from the start of its holder and can reset it through Module1.lec. ModelObserverHandle8 forwards
 * a model observer interface into its holder through Module1.lel. Each method ends with
 * GC.KeepAlive so the handle cannot be collected while its native call runs. Both free their
 * holder through Module1.FreeHolder.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using App.NativeLayouts;

public sealed partial class CopyDataHandle : IDisposable
{
	private unsafe NativeCopyData* pPtr;

	public unsafe ICopyData* GetPointer()
	{
		// The first 64-bit word of the holder is taken as the ICopyData pointer.
		long num = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ICopyData*)num;
	}

	/// <summary>
	/// Identical to GetPointer, under the member-access special name.
	/// </summary>
	[SpecialName]
	public unsafe ICopyData* op_MemberSelection()
	{
		long num = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ICopyData*)num;
	}

	public unsafe void reset()
	{
		Module1.lec(pPtr);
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
	/// Takes the disposing path and then suppresses finalization, so only that path runs for an
	/// explicit Dispose.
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

public sealed partial class ModelObserverHandle8 : IDisposable
{
	private unsafe VelvetCell* pPtr;

	public unsafe void reset(ManagedUI.Interop.NativeModelObserverInterface* ptr)
	{
		// Forwards the observer pointer with this handle's holder to Module1.lel.
		Module1.lel(pPtr, ptr);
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
