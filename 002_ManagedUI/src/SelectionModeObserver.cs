/*
 * Owns a native holder typed as NativeNewel. reset passes the holder to Module1.adbt, and either
 * Dispose path frees it through Module1.FreeHolder.
 */
using System;

public sealed partial class SelectionModeObserver : System.IDisposable
{
#pragma warning disable 169
    private unsafe NativeLayouts.NativeNewel* pPtr;
#pragma warning restore 169

    public unsafe void reset()
    {
        // KeepAlive after the call keeps this wrapper reachable until adbt has returned.
        global::Module1.adbt(pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            aldd();
        }
        else
        {
            aldc();
        }
    }

    public void Dispose()
    {
        // Disposing frees the holder, then suppresses finalization of this wrapper.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void aldd()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void aldc()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
