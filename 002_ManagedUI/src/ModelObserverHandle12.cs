/*
 * Owns a pointer to a native block and frees it through Module1.FreeHolder, whether disposal
 * arrives with disposing true or false.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public sealed partial class ModelObserverHandle12 : IDisposable
{
    private unsafe NativeLayouts.NativeBlock16_30* pPtr;

    /// <summary>
    /// Passes the stored pointer to Module1.reset; the field itself is not changed here.
    /// </summary>
    public unsafe void reset()
    {
        Module1.reset(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        if (disposing)
        {
            ReleasePointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    public void Dispose()
    {
        // dispose managed resources.
        Dispose(true);

        // Suppress finalization
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// The pointer is passed by ref, so FreeHolder can update the stored field.
    /// </summary>
    private unsafe void ReleasePointer()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizePointer()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
