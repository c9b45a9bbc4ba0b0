/*
 * Holds a pointer to a native holder and passes it to native code: reset hands it to
 * ResetModelObserverHandle, and both Dispose paths give the field by ref to FreeHolder.
 * GC.KeepAlive after each call keeps the object reachable until the native call returns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ModelObserverHandle15 : global::System.IDisposable
{
    private unsafe global::NativeLayouts.NativeTerrace* pPtr;

    public unsafe void reset()
    {
        global::NativeMethods.ResetModelObserverHandle(pPtr);
        global::System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Both branches make the same FreeHolder call, so disposing only picks the route.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }
    public void Dispose()
    {
        Dispose(disposing: true);
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }

    private unsafe void OnDispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void OnFinalize()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
