using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using ManagedUI.Interop;
using msclr.interop;

public sealed partial class FilletManagerHandle: IDisposable
{
	/// <summary>
	/// Holder for the fillet manager reference; released by Dispose or the finalizer.
	/// </summary>
	unsafe private App.NativeLayouts.FilletManagerNative* pPtr; // Reference to the instance of the unmanaged class that this interface instance references.
	
	/// <summary>
	/// Needs a non-null pPtr; identical to op_MemberSelection.
	/// </summary>
	unsafe public ISolidsConstantFilletManager* GetFilletManager()
	{
	    ISolidsConstantFilletManager* zPtrReturn = *(ISolidsConstantFilletManager**)pPtr;
		GC.KeepAlive(this);
		return zPtrReturn;
	}
	
	[SpecialName]
	// This member function allows this class to act like "class object *"
	unsafe public ISolidsConstantFilletManager* op_MemberSelection()
	{
	    ISolidsConstantFilletManager* zPtrReturn = *(ISolidsConstantFilletManager**)pPtr;
		GC.KeepAlive(this);
		return zPtrReturn;
	}

// This function will clear the reference. It is equivalent to assigning a NULL to the shared_ptr or the intrusive_ptr. 
	unsafe public void reset()
	{
	  // Clears the held manager but keeps the holder allocated until Dispose.
	  global::Module1.ntk(pPtr);  GC.KeepAlive(this);
	}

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
	    // Stops the finalizer from running FinalizeImpl after deterministic release.
	    GC.SuppressFinalize(this);
		GC.KeepAlive(this);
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
