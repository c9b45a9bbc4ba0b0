using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class SolidInstanceCollectionHandle: IDisposable
{
	/// <summary>
	/// Points to a 16-byte native holder for the instance collection.
	/// </summary>
	unsafe private App.NativeLayouts.OnyxChunk* pPtr; // Reference to the instance of the unmanaged class that this interface instance references.

	/// <summary>
	/// Always allocates a holder, even for a null ptr.
	/// </summary>
	unsafe public SolidInstanceCollectionHandle(App.NativeLayouts.InstanceCollectionSource* ptr)
	{
		op_Assign(ptr);
	}

	unsafe public App.NativeLayouts.InstanceCollectionSource* GetCollection()
	{
	    // A null pPtr, possible after a failed allocation, would fault here.
	    App.NativeLayouts.InstanceCollectionSource* zPtrReturn = *(App.NativeLayouts.InstanceCollectionSource**)pPtr;
		GC.KeepAlive(this);
		return zPtrReturn;
	}

	[SpecialName]
	unsafe public SolidInstanceCollectionHandle op_Assign(App.NativeLayouts.InstanceCollectionSource* ptr)
	{
		if (pPtr != null)
		{
			// An existing holder is reused; the reset releases the reference it held.
			global::Module1.mzs(pPtr, ptr);
			GC.KeepAlive(this);
			return this;
		}
		// The block size, 16, must equal the size passed to delete below or the free is
		// mismatched.
		App.NativeLayouts.OnyxChunk* new_ptr = (App.NativeLayouts.OnyxChunk*)global::Module1.@new((ulong)16);
		bool new_smart_ptr = false;
		App.NativeLayouts.OnyxChunk* result;
		try
		{
			// Try block is to make sure that new_smart_ptr will be deleted if allocated.
			if (new_ptr != null)
			{result = global::Module1.mzs(new_ptr, ptr);new_smart_ptr = true;}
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

public sealed partial class InstanceCollectionObserverHandle: IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe InstanceCollectionObserverHandle(void* p)
	{
		this.pPtr = (App.NativeLayouts.QuartzCell*)Module1.NewHolder(p);
	}

	unsafe private App.NativeLayouts.QuartzCell* pPtr; // Reference to the instance of the unmanaged class that this interface instance references.

	[SpecialName]
	unsafe public InstanceCollectionObserverHandle op_Assign(ManagedUI.Interop.InstanceCollectionObserverSource* ptr)
	{
		if (pPtr != null)
		{
			// An existing holder is reused; the reset releases the reference it held.
			reset(ptr);
			return this;
		}
		// Same allocate-construct-or-free pattern; the 16 bytes must match delete.
		App.NativeLayouts.QuartzCell* new_ptr = (App.NativeLayouts.QuartzCell*)global::Module1.@new((ulong)16);
		bool new_smart_ptr = false;
		App.NativeLayouts.QuartzCell* result;
		try
		{
			// Try block is to make sure that new_smart_ptr will be deleted if allocated.
			if (new_ptr != null)
			{result = global::Module1.naw(new_ptr, ptr);new_smart_ptr = true;}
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
	unsafe public InstanceCollectionObserverSource* op_MemberSelection()
	{
	    InstanceCollectionObserverSource* zPtrReturn = *(InstanceCollectionObserverSource**)pPtr;
		GC.KeepAlive(this);
		return zPtrReturn;
	}

// This function will clear the reference and assign a new value to it. It is equivalent to: reset(p, zPtr)
	unsafe public void reset(ManagedUI.Interop.InstanceCollectionObserverSource* ptr)
	{
	  // Reuses the current holder; pPtr must be non-null.
	  global::Module1.mya(pPtr, ptr);  GC.KeepAlive(this);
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
