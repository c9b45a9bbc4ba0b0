using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using ManagedUI.Interop;
using msclr.interop;

public sealed partial class SolidInstanceHandle: IDisposable
{
	/// <summary>
	/// Native holder for an instance reference; released by Dispose or the finalizer.
	/// </summary>
	unsafe private App.NativeLayouts.SolidInstanceNative* pPtr; // Reference to the instance of the unmanaged class that this interface instance references.
	/// <summary>
	/// Same as op_MemberSelection below; both require a non-null pPtr.
	/// </summary>
	unsafe public ISolidInstanceReference* GetInstance()
	{
	    ISolidInstanceReference* zPtrReturn = *(ISolidInstanceReference**)pPtr;
		GC.KeepAlive(this);
		return zPtrReturn;
	}
	
	[SpecialName]
	// This member function allows this class to act like "class object *"
	unsafe public ISolidInstanceReference* op_MemberSelection()
	{
	    ISolidInstanceReference* zPtrReturn = *(ISolidInstanceReference**)pPtr;
		GC.KeepAlive(this);
		return zPtrReturn;
	}

// This function will clear the reference. It is equivalent to assigning a NULL to the shared_ptr or the intrusive_ptr. 
	unsafe public void reset()
	{
	  // Clears only the shared reference; the holder memory stays until Dispose.
	  global::Module1.nuu(pPtr);  GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	    if (disposing)
	    {
	        // Deterministic release; the finalizer path uses FinalizeImpl instead.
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
	    // Prevents FinalizeImpl from releasing the pointer a second time.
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

public sealed partial class InstanceObserverHandle: IDisposable
{
	/// <summary>
	/// Observer holder; reset needs it allocated first.
	/// </summary>
	unsafe private App.NativeLayouts.CedarSlot* pPtr; // Reference to the instance of the unmanaged class that this interface instance references.
	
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
	unsafe public void reset(ManagedUI.Interop.InstanceObserverSource* ptr)
	{
	  // Assigns ptr into the existing holder; no allocation happens here.
	  global::Module1.nua(pPtr, ptr);  GC.KeepAlive(this);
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
