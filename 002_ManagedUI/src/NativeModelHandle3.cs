/*
 * Owns a native block pointer for a model observer. Dispose releases it through
 * Module1.FreeHolder, which takes the field by reference, on both the disposing and the
 * non-disposing path. reset forwards the pointer to Module1.ResetModelObserver.
 */
using System;
using System.Runtime.ExceptionServices;

public sealed partial class NativeModelHandle3 : IDisposable
{
    private unsafe NativeLayouts.NativeBlock16_20* pPtr;

    public unsafe void reset()
    {
        // The pointer is passed by value, so resetting leaves this handle's field as it is.
        Module1.ResetModelObserver(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.DestroyNative();
        }
        else
        {
            this.FinalizeNative();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
