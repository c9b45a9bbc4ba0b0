using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using App.NativeLayouts;
using ManagedUI.Interop;

public sealed partial class ManagedObjectHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe ManagedObjectHandle(void* p)
    {
        this.pPtr = (BirchChunk*)Module1.NewHolder(p);
    }

    private unsafe BirchChunk* pPtr;

    ~ManagedObjectHandle()
    {
        Dispose(false);
    }

    /// <summary>
    /// Passes the new native object to pPtr through the native reset; the handle has to stay
    /// reachable until that call is finished.
    /// </summary>
    public unsafe void reset(NativeManagedObject* ptr)
    {
        NativeFunctions.ResetManagedObject(pPtr, ptr);
        GC.KeepAlive(this);
    }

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
        Dispose(true);
        // After an explicit dispose the finalizer is skipped, so OnFinalize does not run as well.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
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
