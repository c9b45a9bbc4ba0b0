/*
 * Wraps one native holder pointer. reset hands it to NativeMethods.ResetBooleanObserver, and both
 * Dispose(true) and Dispose(false) end in the same Module1.FreeHolder call, which takes the field
 * by reference.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class BooleanModelObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeAbacus* pPtr;

    public unsafe void reset()
    {
        NativeMethods.ResetBooleanObserver(pPtr);
        // Keeps this instance reachable until the native reset has returned, so it is not
        // collected while pPtr is still in use.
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
