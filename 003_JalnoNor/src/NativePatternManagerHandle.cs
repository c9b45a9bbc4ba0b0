using System;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

public sealed unsafe partial class NativePatternManagerHandle : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe NativePatternManagerHandle(void* p)
	{
		this.pPtr = (App.NativeLayouts.SlateRecord*)Module1.NewHolder(p);
	}

	/// <summary>
	/// Points to a slot holding the manager interface pointer, not to the manager itself, so reads
	/// go through one extra dereference.
	/// </summary>
	private App.NativeLayouts.SlateRecord* pPtr;

	public ISolidsManualPatternManager* GetPatternManager()
	{
		// Reads the interface pointer out of the slot; this yields null if the slot holds none.
		ISolidsManualPatternManager* patternManager = *(ISolidsManualPatternManager**)pPtr;
		// Keeps the handle alive past the read so its finalizer cannot free the slot before the
		// pointer is copied.
		System.GC.KeepAlive (this);
		return patternManager;
	}

	/// <summary>
	/// Returns exactly what GetPatternManager returns.
	/// </summary>
	public ISolidsManualPatternManager* op_MemberSelection()
	{
		ISolidsManualPatternManager* patternManager = *(ISolidsManualPatternManager**)pPtr;
		System.GC.KeepAlive (this);
		return patternManager;
	}

	public void reset()
	{
		// Releases the held manager through native code; the handle object itself stays usable.
		Module1.m_ISolidsManualPatternManager__reset (pPtr);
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
		// After explicit disposal the finalizer is skipped, so cleanup does not run twice.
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
