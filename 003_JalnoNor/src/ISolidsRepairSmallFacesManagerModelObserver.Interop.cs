using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using App.NativeLayouts;
using ManagedUI.Interop;

// Generated Smart Pointer Unique Pointer for a native model observer
public unsafe sealed partial class ModelObserverHandle4 : IDisposable
{
   /// <summary>
   /// Allocates the holder and stores the pointer it wraps in its first slot.
   /// </summary>
   public unsafe ModelObserverHandle4(void* p)
   {
      this.pPtr = (App.NativeLayouts.AlderBlock*)Module1.NewHolder(p);
   }

#region Native Pointers
/// <summary>
/// Native cell for the observer that the model uses to call back into managed code.
/// </summary>
private unsafe global::App.NativeLayouts.AlderBlock* pPtr;
#endregion

#region Methods
/// <summary>
/// Replaces the observer callback the native side holds with the given pointer.
/// </summary>
public unsafe void reset(global::ManagedUI.Interop.NativeObserverCallback * ptr)
{
	global::JalnoNor.Interop.UntrackedImports.ResetSolidsRepairSmallFacesObserver(pPtr, ptr);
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
