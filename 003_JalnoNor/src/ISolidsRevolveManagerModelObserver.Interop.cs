using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using App.NativeLayouts;
using ManagedUI.Interop;

// Generated Smart Pointer Unique Pointer for a native revolve model observer
public unsafe sealed partial class RevolveModelObserverHandle : IDisposable
{
#region Native Pointers
/// <summary>
/// Native cell for the revolve observer that calls back into managed code.
/// </summary>
private unsafe global::App.NativeLayouts.AmberChunk* pPtr;
#endregion

#region Methods
/// <summary>
/// Swaps the callback the native revolve observer invokes; the callback must stay valid as long as
/// it is installed.
/// </summary>
public unsafe void reset(global::ManagedUI.Interop.NativeRevolveObserverCallback * ptr)
{
	global::JalnoNor.Interop.UntrackedImports.ResetSolidsRevolveObserver(pPtr, ptr);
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
	// Explicit disposal already released the handle, so finalization is suppressed.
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
