using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using App.NativeLayouts;

// Generated Smart Pointer Unique Pointer for ISolidsRepairSmallFacesManager
public unsafe sealed partial class SolidsRepairSmallFacesHandle : IDisposable
{
   /// <summary>
   /// Allocates the holder and stores the pointer it wraps in its first slot.
   /// </summary>
   public unsafe SolidsRepairSmallFacesHandle(void* p)
   {
      this.pPtr = (App.NativeLayouts.BirchCell*)Module1.NewHolder(p);
   }

#region Native Pointers
/// <summary>
/// Points to a native cell whose first field holds the manager interface pointer; both accessors
/// dereference it.
/// </summary>
private unsafe global::App.NativeLayouts.BirchCell* pPtr;

public unsafe global::ISolidsRepairSmallFacesManager * GetNativeHandle()
{
	// This reads the pointer stored now, so a value from before reset is not refreshed afterwards.
	global::ISolidsRepairSmallFacesManager * retVal = *(global::ISolidsRepairSmallFacesManager **)pPtr;
	GC.KeepAlive(this);
	return retVal;
}

public unsafe global::ISolidsRepairSmallFacesManager * op_MemberSelection()
{
	global::ISolidsRepairSmallFacesManager * retVal = *(global::ISolidsRepairSmallFacesManager **)pPtr;
	GC.KeepAlive(this);
	return retVal;
}
#endregion

#region Methods
/// <summary>
/// Releases the native manager held in the cell. Later handle reads return whatever the cell holds
/// then.
/// </summary>
public unsafe void reset()
{
	global::JalnoNor.Interop.UntrackedImports.ResetSolidsRepairSmallFacesManager(pPtr);
	GC.KeepAlive(this);
}
#endregion

#region Private Construction

[HandleProcessCorruptedStateExceptions()]
unsafe protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
{
	if (disposing)
	{ // This call came from Dispose().
		DisposeManaged();
	}
	else
	{ // This call come from the Finalizer.
		DisposeUnmanaged();
	}
}

public void Dispose()
{
	Dispose(true);
	// Suppressing finalization after explicit disposal keeps the finalizer path, which would run
	// only the unmanaged half, from running as well.
	GC.SuppressFinalize(this);
	GC.KeepAlive(this);
}
#endregion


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
