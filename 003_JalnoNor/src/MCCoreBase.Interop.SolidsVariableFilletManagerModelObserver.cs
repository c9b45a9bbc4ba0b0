using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelObserverHandle3: IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe NativeModelObserverHandle3(void* p)
	{
		this.pPtr = (App.NativeLayouts.LumenChunk*)Module1.NewHolder(p);
	}

	
	
    
    
    /// <summary>
    /// Holds pointer to native std::shared_ptrModelObserverImpl
    /// </summary>
    private unsafe App.NativeLayouts.LumenChunk* pPtr;
    
    /// <summary>
    /// Resets the ptr.
    /// </summary>
    /// <param name="ptr">The pointer.</param>
    public unsafe void reset(ManagedUI.Interop.NativeObserverCallback2* ptr)
    {
        
        // The observer storage is rebound to the given callback pointer, and this handle's share
        // of the previous observer is released.
        NativeSharedPtr.Reset(pPtr, ptr);
        GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
    }
    
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// As with the manager handle, an explicit dispose releases the handle and a finalizer pass
		// calls destroy.
		if (disposing)
		{			
			ReleaseHandle();				
		}
		else
		{
			destroy();
		}
	}
			
	/// <summary>
	/// Frees resources and performs other cleanup operations before it is reclaimed by garbage collection
	/// </summary>
	public void Dispose()
	{
		Dispose(true);						
		// The finalizer is suppressed after the explicit release so the native observer is not
		// torn down twice.
		GC.SuppressFinalize(this);		
		GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
	}
	
	

    private unsafe void ReleaseHandle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void destroy()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
