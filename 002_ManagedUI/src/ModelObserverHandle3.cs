/*
 * Wraps one native holder pointer for a position observer. reset forwards it to
 * NativeMethods.ResetSolidPositionObserver, and both dispose paths call Module1.FreeHolder with
 * the field passed by reference.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ModelObserverHandle3 : IDisposable
{
    private unsafe NativeLayouts.NativeBlock16_26* pPtr;

    public unsafe void reset()
    {
        NativeMethods.ResetSolidPositionObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // The runtime will not finalize this instance after the holder has been released through
        // Dispose(true).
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
