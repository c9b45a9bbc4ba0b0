using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using ManagedUI.Interop;
using msclr.interop;

public sealed partial class SolidEntityCollectionHandle: IDisposable
{
	/// <summary>
	/// Points to a 16-byte native holder created by op_Assign.
	/// </summary>
	unsafe private App.NativeLayouts.NimbusChunk* pPtr; // Reference to the instance of the unmanaged class that this interface instance references.

	/// <summary>
	/// A null ptr still allocates a holder, one that holds nothing.
	/// </summary>
	unsafe public SolidEntityCollectionHandle(App.NativeLayouts.CollectionSource* ptr)
	{
		op_Assign(ptr);
	}
	
	unsafe public App.NativeLayouts.CollectionSource* GetPointer()
	{
	    App.NativeLayouts.CollectionSource* zPtrReturn = *(App.NativeLayouts.CollectionSource**)pPtr;
		GC.KeepAlive(this);
		return zPtrReturn;
	}

	[SpecialName]
	unsafe public SolidEntityCollectionHandle op_Assign(App.NativeLayouts.CollectionSource* ptr)
	{
		if (pPtr != null)
		{
			// An existing holder is reused; the reset releases the reference it held.
			global::Module1.mle(pPtr, ptr);
			GC.KeepAlive(this);
			return this;
		}
		// Allocates 16 bytes, the holder size that delete below must match.
		App.NativeLayouts.NimbusChunk* new_ptr = (App.NativeLayouts.NimbusChunk*)global::Module1.@new((ulong)16);
		bool new_smart_ptr = false;
		App.NativeLayouts.NimbusChunk* result;
		try
		{
			// Try block is to make sure that new_smart_ptr will be deleted if allocated.
			if (new_ptr != null)
			{result = global::Module1.mle(new_ptr, ptr);new_smart_ptr = true;}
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
