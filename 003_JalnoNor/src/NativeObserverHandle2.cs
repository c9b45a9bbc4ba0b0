/*
 * Owns a native holder for an observer through pPtr. reset makes the holder point at a different
 * observer through Module1.ResetObserverHolder, and disposal releases the holder. Both Dispose
 * paths, disposing or not, end in the same Module1.FreeHolder call, which receives the field by
 * ref and so can update pPtr in place.
 */
using System;
using App.NativeLayouts;


public sealed partial class NativeObserverHandle2 : System.IDisposable
{
    unsafe App.NativeLayouts.EmberBlock* pPtr; 

    /// <summary>
    /// Passes the current holder and the new observer pointer together; this handle keeps ownership
    /// of the holder itself.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.NativeObserver* ptr)
    {
        Module1.ResetObserverHolder(pPtr, ptr);
        GC.KeepAlive(this);          
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions] 
    protected void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1) ]  bool dispose) 
    {
        // Both branches free the holder the same way, so it does not matter whether the call comes
        // from Dispose() or a non-disposing path.
        if ( dispose)
        {
            DestroyHolder();
        }
        else
        { 
            FinalizeHolder();
        }    
    }

    public void Dispose()
    {
        Dispose(true);        
        System.GC.SuppressFinalize(this);          
        System.GC.KeepAlive(this);            
    }

    private unsafe void DestroyHolder()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeHolder()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
