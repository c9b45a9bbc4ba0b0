public sealed partial class NativeModelObserverHandle3 : System.IDisposable
{
    /// <summary>
    /// Native holder pointer passed to NativeMethods.ResetObserverHandle by reset and to
    /// Module1.FreeHolder on disposal.
    /// </summary>
    private unsafe NativeLayouts.NativeBlock16_21* pPtr;
    
    public unsafe void reset()
    {
        NativeMethods.ResetObserverHandle(pPtr);
        System.GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // The branches differ only in which helper runs, and both pass pPtr by ref to
        // Module1.FreeHolder.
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
        // After the managed branch, SuppressFinalize stops the runtime from finalizing this
        // instance.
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
