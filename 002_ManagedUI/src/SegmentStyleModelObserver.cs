/*
 * Wraps a pointer to a native holder for the segment-style model observer. reset hands the holder
 * to NativeModule, and both disposal paths free it through Module1.FreeHolder.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SegmentStyleModelObserver : IDisposable
{
    private unsafe NativeLayouts.NativeButtress* pPtr;

    public unsafe void reset()
    {
        // Leaves the holder allocated; only Dispose frees it.
        NativeModule.ResetSegmentStyleObserverPointer(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Either branch ends in the same FreeHolder call, so the holder is freed on both paths.
        if (disposing)
        {
            this.DestroyPointer();
        }
        else
        {
            this.DeallocatePointer();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        // Tells the runtime not to finalize this instance once it has been disposed explicitly.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyPointer()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void DeallocatePointer()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
