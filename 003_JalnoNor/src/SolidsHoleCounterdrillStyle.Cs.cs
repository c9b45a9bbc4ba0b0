/*
 * Owns the native record that holds an ISolidsHoleCounterboreStyle pointer for
 * NativeViewModelBase. GetNativeModel and op_MemberSelection both read the record's first
 * pointer-sized slot as that interface pointer. reset asks Module1 to reset the holder, which
 * NativeViewModelBase does in ReleaseManagedResources before disposing this handle. Dispose, with
 * either flag, frees the record through Module1.FreeHolder by ref.
 */
using System;
using App.NativeLayouts;


public sealed partial class NativeCounterboreStyleHandle : System.IDisposable
{
    unsafe App.NativeLayouts.GraniteRecord* pPtr; 

    public unsafe global::ISolidsHoleCounterboreStyle* GetNativeModel()
    {
        // Requires pPtr to point at a live record; the cast reads whatever pointer is stored first
        // in it and returns it without a null check.
        ISolidsHoleCounterboreStyle* lhsValue = *((ISolidsHoleCounterboreStyle**)( ( App.NativeLayouts.GraniteRecord*)pPtr));
        GC.KeepAlive(this);
        return lhsValue;
    }
    
    public unsafe global::ISolidsHoleCounterboreStyle* op_MemberSelection()
    {
        // Returns the same pointer GetNativeModel returns, read in the same way.
        ISolidsHoleCounterboreStyle* lhsValue = *((ISolidsHoleCounterboreStyle**)( ( App.NativeLayouts.GraniteRecord*)pPtr));
        GC.KeepAlive(this);
        return lhsValue;
    }
    
    public unsafe void reset()
    {
        // Resets the contents of the holder but keeps the record, so pPtr stays set until
        // FreeHolder runs.
        Module1.ResetCounterboreStyleHolder(pPtr);
        GC.KeepAlive(this);          
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions] 
    protected void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1) ]  bool dispose) 
    {
        // Both branches free the record the same way; only the caller's path differs.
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
