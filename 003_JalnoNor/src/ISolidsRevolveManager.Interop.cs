/*
 * Wraps a pointer to a native revolve manager inside a native holder that pPtr points to. Both
 * accessors read the holder's first slot, reset passes the holder itself to a native import, and
 * either disposal path frees the holder through Module1.FreeHolder.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using App.NativeLayouts;

// Generated Smart Pointer Unique Pointer for ISolidsRevolveManager
public unsafe sealed partial class SolidsRevolveHandle : IDisposable
{
#region Native Pointers
private unsafe global::App.NativeLayouts.CedarCell* pPtr;

public unsafe global::ISolidsRevolveManager * GetNativeHandle()
{
	global::ISolidsRevolveManager * retVal = *(global::ISolidsRevolveManager **)pPtr;
	// Keeps this wrapper reachable until the slot has been read, so cleanup tied to its collection
	// cannot free the holder partway through the read.
	GC.KeepAlive(this);
	return retVal;
}

public unsafe global::ISolidsRevolveManager * op_MemberSelection()
{
	global::ISolidsRevolveManager * retVal = *(global::ISolidsRevolveManager **)pPtr;
	GC.KeepAlive(this);
	return retVal;
}
#endregion

#region Methods
public unsafe void reset()
{
	global::JalnoNor.Interop.UntrackedImports.ResetSolidsRevolveManager(pPtr);
	GC.KeepAlive(this);
}
#endregion

#region Private Construction

[HandleProcessCorruptedStateExceptions()]
unsafe protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
{
	// Both branches pass the same field to FreeHolder, so the result is the same whichever path
	// runs.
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
