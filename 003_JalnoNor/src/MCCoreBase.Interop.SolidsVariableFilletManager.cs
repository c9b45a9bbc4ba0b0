using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;

/// <summary>
/// Holds a shared pointer to the native variable fillet manager.
/// </summary>
public sealed partial class NativeFilletManagerHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeFilletManagerHandle(void* p)
    {
        this.pPtr = (App.NativeLayouts.NimbusCell*)Module1.NewHolder(p);
    }

    
    
    /// <summary>
    /// Holds pointer to native std::shared_ptrISolidsVariableFilletManager.
    /// </summary>
    private unsafe App.NativeLayouts.NimbusCell* pPtr;
    
    /// <summary>
    /// Returns a native handle to the underlying ISolidsVariableFilletManager object.
    /// </summary>
    /// <value>The native pointer.</value>
    public unsafe ISolidsVariableFilletManager* GetManager()
    {
        // pPtr points at the shared-pointer storage, and its first 8 bytes are read as the raw
        // manager address.
        long temp;
        
        // If reset() has already run, this returns whatever address the storage now holds,
        // possibly zero.
        temp = *(long*)pPtr;
        GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
        return (ISolidsVariableFilletManager*)temp;
    }
    
    /// <summary>
    /// Overloads the member select operator to return the ISolidsVariableFilletManager 
	/// object.
    /// </summary>
    /// <returns>a reference to a class.</returns>		
    public unsafe ISolidsVariableFilletManager* op_MemberSelection()
    {
        long temp;
        
        temp = *(long*)pPtr;
        GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
        return (ISolidsVariableFilletManager*)temp;
    }
    /// <summary>
    /// Resets the ptr.
    /// </summary>
    public unsafe void reset()
    {
        
        // This drops this handle's share of the native manager. After the call GetManager no
        // longer yields the earlier object.
        NativeSharedPtr.Reset(pPtr);
        GC.KeepAlive(this);//Keeps variable until end of call(scope of object) to prevent calls to its finalize method					
    }
    
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// An explicit dispose releases the handle. A finalizer pass calls destroy instead.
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
		// Disposal is already done, so finalization is suppressed to stop destroy running a second
		// time.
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
