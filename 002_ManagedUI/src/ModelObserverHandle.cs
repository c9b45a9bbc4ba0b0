/*
 * Owns a native holder pointer used as CustomSegmentViewModel's model observer and releases it
 * through Module1.FreeHolder, from Dispose or, if Dispose was never called, from the finalizer.
 * reset hands the same pointer to Module1.zap. GC.KeepAlive after each native call keeps the
 * finalizer from freeing the holder while the call runs.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ModelObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeCantilever* pPtr;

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
        // Prevents the finalizer from releasing the holder a second time.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    public unsafe void reset()
    {
        Module1.zap(pPtr);
        GC.KeepAlive(this);
    }

    ~ModelObserverHandle()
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
