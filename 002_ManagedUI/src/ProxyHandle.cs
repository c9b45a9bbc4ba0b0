/*
 * Owns a native holder pointer and releases it through Module1.FreeHolder, either from Dispose or,
 * when Dispose was skipped, from the finalizer. reset passes the pointer to Module1.zar. KeepAlive
 * after that call stops finalization from freeing the holder while it runs.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ProxyHandle : IDisposable
{
    private unsafe NativeLayouts.NativeAwning* pPtr;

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
        // Keeps the finalizer from releasing the already freed holder.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    public unsafe void reset()
    {
        Module1.zar(pPtr);
        GC.KeepAlive(this);
    }

    ~ProxyHandle()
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
