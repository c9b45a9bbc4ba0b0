using System;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

public sealed unsafe partial class ModelObserverHandle2 : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe ModelObserverHandle2(void* p)
	{
		this.pPtr = (App.NativeLayouts.QuartzBlock*)Module1.NewHolder(p);
	}

	/// <summary>
	/// Native storage for the observer this handle owns.
	/// </summary>
	private App.NativeLayouts.QuartzBlock* pPtr;

	public void reset (ManagedUI.Interop.ModelObserverImpl* ptr)
	{
		// Replaces the observer held in native storage with the given pointer.
		Module1.ResetModelObserver(pPtr, ptr);
		System.GC.KeepAlive (this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose (bool disposing)
	{
		if (disposing)
		{
			// Method: Called upon disposal if the client explicitly invokes Dispose().
			DisposeManaged ();
		}
		else
		{
			// Method: Called upon disposal if the client does not explicitly invoke Dispose() -- i.e., the client "forgets" to invoke Dispose().
			DisposeUnmanaged ();
		}
	}

	public void Dispose()
	{
		Dispose (true);
		// After explicit disposal the finalizer is skipped, so the unmanaged path does not also
		// run.
		GC.SuppressFinalize(this);
		System.GC.KeepAlive (this);
	}

	private unsafe void DisposeManaged()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void DisposeUnmanaged()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}
}
