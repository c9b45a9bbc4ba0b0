using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using App.NativeLayouts;
using ManagedUI.Interop;

public sealed partial class NativeModelPointer3 : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe NativeModelPointer3(void* p)
	{
		this.pPtr = (KestrelCell*)Module1.NewHolder(p);
	}

	private unsafe KestrelCell* pPtr;

	public unsafe ISolidsThickenManager* GetManager()
	{
		// pPtr is dereferenced without a null check, so it must already point to a valid cell.
		ISolidsThickenManager* intPtr = *(ISolidsThickenManager**)this.pPtr;
		// KeepAlive keeps this wrapper reachable until the read finishes. Without it, a finalizer
		// could release pPtr while the read is still using it.
		GC.KeepAlive(this);
		return intPtr;
	}

	[SpecialName]
	public unsafe ISolidsThickenManager* op_MemberSelection()
	{
		// Same read as GetManager, with the same keep-alive.
		ISolidsThickenManager* intPtr = *(ISolidsThickenManager**)this.pPtr;
		GC.KeepAlive(this);
		return intPtr;
	}

	public unsafe void reset()
	{
		Module1.nqn(pPtr);
		// KeepAlive keeps the wrapper from being finalized while nqn still uses pPtr.
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
		}
		else
		{
			ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		// Finalization is suppressed only after the release has run, so the finalizer cannot
		// release the pointer a second time.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe void ReleaseOnDispose()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void ReleaseOnFinalize()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}
}

public sealed partial class ModelObserverHandle13 : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe ModelObserverHandle13(void* p)
	{
		this.pPtr = (IronChunk*)Module1.NewHolder(p);
	}

	private unsafe IronChunk* pPtr;

	public unsafe void reset(NativeHandleData* ptr)
	{
		Module1.nrb(pPtr, ptr);
		// KeepAlive keeps the wrapper from being finalized while nrb still uses pPtr.
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
		}
		else
		{
			ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		// Finalization is suppressed after the release, so ReleaseOnFinalize does not also run.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe void ReleaseOnDispose()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void ReleaseOnFinalize()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}
}
