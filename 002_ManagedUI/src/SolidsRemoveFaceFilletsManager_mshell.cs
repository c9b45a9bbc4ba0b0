/*
 * Wraps native memory for a manager and its observer behind IDisposable. The model reads the
 * manager interface pointer from the first pointer-sized slot of its holder. Both types forward
 * reset to NativeMethods and free their holder through Module1.FreeHolder on either Dispose path.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

#pragma warning disable 436

public sealed partial class SolidsRemoveSolidFilletsNativeModel : IDisposable
{
	private unsafe NativeGarnet* pPtr;

	/// <summary>
	/// pPtr is read as a pointer to a pointer: the first slot of the holder holds the manager, so
	/// this returns that stored pointer without calling into native code.
	/// </summary>
	public unsafe ISolidsRemoveSolidFilletsManager* GetNativeManager()
	{
		ISolidsRemoveSolidFilletsManager* result = *(ISolidsRemoveSolidFilletsManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Same read as GetNativeManager, under op_MemberSelection, the member name C++/CLI uses for
	/// operator-&gt;.
	/// </summary>
	[SpecialName]
	public unsafe ISolidsRemoveSolidFilletsManager* op_MemberSelection()
	{
		ISolidsRemoveSolidFilletsManager* result = *(ISolidsRemoveSolidFilletsManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		NativeMethods.ResetSolidsRemoveSolidFilletsManager(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// disposing true leads to ReleaseManaged and false to ReleaseNative; both make the same
	/// FreeHolder call.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseManaged();
			return;
		}
		ReleaseNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

   private unsafe void ReleaseManaged()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void ReleaseNative()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}

public sealed partial class SolidsRemoveSolidFilletsObserverHandle : IDisposable
{
	private unsafe NativeBlock16_22* pPtr;

	public unsafe void reset()
	{
		NativeMethods.ResetSolidsRemoveSolidFilletsObserver(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Same split as the model's Dispose(bool): either branch frees the observer's holder through
	/// FreeHolder.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseManaged();
			return;
		}
		ReleaseNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

   private unsafe void ReleaseManaged()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void ReleaseNative()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}
