using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using App.NativeLayouts;

public sealed partial class NativePositionObserver : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativePositionObserver(void* p)
    {
        this.pPtr = (CedarChunk*)Module1.NewHolder(p);
    }

    private unsafe CedarChunk* pPtr;

    /// <summary>
    /// Points the observer slot at a new native events sink.
    /// </summary>
    public unsafe void reset(SolidPositionEventsNative* ptr)
    {
        Module1.ResetSolidPositionObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        // True means an explicit Dispose call; false means the finalizer path.
        if (A_0)
        {
            ReleaseOnDispose();
            return;
        }

        ReleaseOnFinalize();
    }

    public void Dispose()
    {
        // Finalization is suppressed only after the release, so if release throws the finalizer
        // still runs.
        Dispose(A_0: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void ReleaseOnDispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseOnFinalize()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
