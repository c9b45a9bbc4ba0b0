using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using ManagedUI.Interop;
using msclr.interop;

public sealed partial class FilletObserverHandle: IDisposable
{
	/// <summary>
	/// Observer holder; it must be allocated before reset is called.
	/// </summary>
	unsafe private App.NativeLayouts.PineSlot* pPtr; // Reference to the instance of the unmanaged class that this interface instance references.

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
	unsafe public void reset(ManagedUI.Interop.FilletObserverSource* ptr)
	{
	  // Replaces the observed reference in place without allocating.
	  global::Module1.nsm(pPtr, ptr);  GC.KeepAlive(this);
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
