/*
 * Wraps native memory for a manager and its observer behind IDisposable. The model returns the
 * manager pointer stored in the first slot of its holder. Both types send reset to NativeMethods,
 * and both Dispose paths free the holder through Module1.FreeHolder.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

#pragma warning disable 436

public sealed partial class SolidsRepairSmallFacesNativeModel : IDisposable
{
	private unsafe NativeHollow* pPtr;

	/// <summary>
	/// Dereferences pPtr once to read the manager pointer stored at the start of the holder.
	/// </summary>
	public unsafe ISolidsRepairSmallFacesManager* GetNativeManager()
	{
		ISolidsRepairSmallFacesManager* result = *(ISolidsRepairSmallFacesManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Exposes the same pointer as GetNativeManager under the C++/CLI name for operator-&gt;.
	/// </summary>
	[SpecialName]
	public unsafe ISolidsRepairSmallFacesManager* op_MemberSelection()
	{
		ISolidsRepairSmallFacesManager* result = *(ISolidsRepairSmallFacesManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		NativeMethods.ResetSolidsRepairSmallFacesManager(pPtr);
		GC.KeepAlive(this);
	}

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

public sealed partial class SolidsRepairSmallFacesObserverHandle : IDisposable
{
	private unsafe NativeBlock16_23* pPtr;

	public unsafe void reset()
	{
		NativeMethods.ResetSolidsRepairSmallFacesObserver(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Whether called with disposing true or false, the end result is one FreeHolder call on pPtr.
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
