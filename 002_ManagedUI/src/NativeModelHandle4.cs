public sealed partial class NativeModelHandle4 : System.IDisposable
{
    /// <summary>
    /// Points at a native holder whose first pointer-sized slot holds the model pointer read by
    /// GetNativeModel.
    /// </summary>
    private unsafe NativeLayouts.NativeFjord* pPtr;
    
    public unsafe ISolidsRemoveFacesManager* GetNativeModel()
    {
        // Treats the holder as a pointer to a pointer and returns the value stored at its start.
        ISolidsRemoveFacesManager* ret = *(((ISolidsRemoveFacesManager**)(pPtr)));
        System.GC.KeepAlive(this);
        return ret;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public unsafe ISolidsRemoveFacesManager* op_MemberSelection()
    {
        // Performs the same read as GetNativeModel under a special name.
        ISolidsRemoveFacesManager* ret = *(((ISolidsRemoveFacesManager**)(pPtr)));
        System.GC.KeepAlive(this);
        return ret;
    }
    
    public unsafe void reset()
    {
        NativeMethods.ResetModelHandle(pPtr);
        System.GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Both branches end in Module1.FreeHolder with pPtr passed by ref. disposing only selects
        // DestroyHandle or FinalizeHandle.
        if (disposing)
        {
            this.DestroyHandle();
        }
        else
        {
            this.FinalizeHandle();
        }
    }
    
    public void Dispose()
    {
        // Frees through the true branch, then asks the runtime to skip finalization.
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }

    private unsafe void DestroyHandle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeHandle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
