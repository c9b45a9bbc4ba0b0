using App.NativeLayouts;
using ManagedUI.Interop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeObjectHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeObjectHandle(void* p)
    {
        this.pPtr = (BirchBlock*)Module1.NewHolder(p);
    }

    private unsafe BirchBlock* pPtr;

    public unsafe void reset(NativeObjectPointer* ptr)
    {
        // Replaces the held object with ptr through the native reset; the handle itself stays
        // alive.
        Module1.ResetNativeObject(pPtr, ptr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Managed disposal calls Destroy, while the finalizer path calls FinalizeNative.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            Destroy();
        }
        else
        {
            FinalizeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void Destroy()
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
