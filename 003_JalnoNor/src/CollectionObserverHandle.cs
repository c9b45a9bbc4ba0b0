using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using ManagedUI.Interop;
using msclr.interop;

public sealed partial class CollectionObserverHandle: IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe CollectionObserverHandle(void* p)
	{
		this.pPtr = (App.NativeLayouts.PineCell*)Module1.NewHolder(p);
	}

	/// <summary>
	/// Native holder for the collection observer reference; allocated by op_Assign.
	/// </summary>
	unsafe private App.NativeLayouts.PineCell* pPtr; // Reference to the instance of the unmanaged class that this interface instance references.

    // This function will clear the reference and assign a new value to it. It is equivalent to: reset(p, zPtr)
	[SpecialName]
	unsafe public CollectionObserverHandle op_Assign(ManagedUI.Interop.CollectionObserverSource* ptr)
	{
		if (pPtr != null)
		{
			// An existing holder is reused; the reset releases the reference it held.
			reset(ptr);
			return this;
		}
		// Same 16-byte allocate-then-construct pattern as the collection handle; size must match
		// the delete below.
		App.NativeLayouts.PineCell* new_ptr = (App.NativeLayouts.PineCell*)global::Module1.@new((ulong)16);
		bool new_smart_ptr = false;
		App.NativeLayouts.PineCell* result;
		try
		{
			// Try block is to make sure that new_smart_ptr will be deleted if allocated.
			if (new_ptr != null)
			{result = global::Module1.mmq(new_ptr, ptr);new_smart_ptr = true;}
			else
			{result = null;new_smart_ptr = true;}
		}
		finally
		{if (!new_smart_ptr) global::Module1.delete(new_ptr, (ulong)16);}
		// Stores the newly allocated holder in pPtr.
		pPtr = result;
		GC.KeepAlive(this);
		return this;
	}
	
	[SpecialName]
	// This member function allows this class to act like "class object *"
	unsafe public CollectionObserverSource* op_MemberSelection()
	{
	    // Dereferences the holder; a null pPtr from a failed allocation faults here.
	    CollectionObserverSource* zPtrReturn = *(CollectionObserverSource**)pPtr;
		GC.KeepAlive(this);
		return zPtrReturn;
	}

// This function will clear the reference and assign a new value to it. It is equivalent to: reset(p, zPtr)
	unsafe public void reset(ManagedUI.Interop.CollectionObserverSource* ptr)
	{
	  // Swaps the held reference inside the existing holder rather than allocating a new one.
	  global::Module1.mjl(pPtr, ptr);  GC.KeepAlive(this);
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
