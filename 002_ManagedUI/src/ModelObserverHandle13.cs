/*
 * Owns a native observer holder through a raw pointer. reset forwards that pointer to
 * NativeModule.ResetModelObserver, and both the managed and the unmanaged disposal paths pass the
 * field by reference to Module1.FreeHolder.
 */
using System;
using NativeLayouts;

public sealed partial class ModelObserverHandle13 : IDisposable
{
    private unsafe NativeBlock16_31* pPtr;

    public unsafe void reset()
    {
        NativeModule.ResetModelObserver(pPtr);
        GC.KeepAlive(this);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
            return;
        }
        // Reached only when disposing is false; it frees the holder the same way as the managed
        // path.
        FinalizeHandle();
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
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
