using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using ManagedUI.Interop;
using msclr.interop;

public sealed partial class ModelObserverHandle7: IDisposable
{
	/// <summary>
	/// Same pattern as the other handles: a native holder that Dispose or the finalizer releases.
	/// </summary>
	unsafe private App.NativeLayouts.BirchSlot* pPtr; // Reference to the instance of the unmanaged class that this interface instance references.
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	    if (disposing)
	    {
	        DeterministicDisposeImpl();
	    }
	    else
	    {
	        FinalizeImpl();
	    }
	}
	
	public void Dispose()
	{
	    Dispose(true);
	    GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

// This function will clear the reference and assign a new value to it. It is equivalent to: reset(p, zPtr)
	unsafe public void reset(ManagedUI.Interop.pi* ptr)
	{
	  // Replaces the held reference with ptr inside the existing holder; pPtr must already be
	  // allocated.
	  global::Module1.mfx(pPtr, ptr);  GC.KeepAlive(this);
	}

	private unsafe void DeterministicDisposeImpl()
	{
	    // Frees the native holder once.
	    global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void FinalizeImpl()
	{
	    // Frees the native holder once.
	    global::Module1.FreeHolder(ref this.pPtr);
	}
}
