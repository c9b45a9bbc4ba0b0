/*
 * Owns a native holder pointer that NativeModelViewModel keeps as its model observer, releasing it
 * through Module1.FreeHolder from Dispose or from the finalizer. reset passes the pointer to
 * Module1.zaf. KeepAlive after the native call stops finalization from freeing the holder during
 * it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeResetGuard : IDisposable
{
    private unsafe NativeLayouts.NativeBlock16_07* pPtr;

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseHandle();
        }
        else
        {
            this.FinalizeHandle();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        // The holder is already released, so the finalizer must not release it again.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    public unsafe void reset()
    {
        Module1.zaf(pPtr);
        GC.KeepAlive(this);
    }

    ~NativeResetGuard()
    {
        this.Dispose(false);
    }

    private unsafe void ReleaseHandle()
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
