using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

/// <summary>
/// Class to encapsulate the handle to a ISolidsExtrudeManager.
/// </summary>
public sealed partial class SolidsExtrudeManagerHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe SolidsExtrudeManagerHandle(void* p)
    {
        this.pPtr = (NativeLayouts.NativeSolidsExtrudeManager*)Module1.NewHolder(p);
    }

    /// <summary>
    /// Points to a native layout whose first field is read as the ISolidsExtrudeManager pointer.
    /// </summary>
    private unsafe NativeLayouts.NativeSolidsExtrudeManager* pPtr;

    public unsafe ISolidsExtrudeManager* GetNativeModel()
    {
        // Reads the first pointer-sized field of the native layout; this is only valid while the
        // handle has not been released.
        ISolidsExtrudeManager* result = *(ISolidsExtrudeManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Returns the same pointer as GetNativeModel.
    /// </summary>
    public unsafe ISolidsExtrudeManager* op_MemberSelection()
    {
        ISolidsExtrudeManager* result = *(ISolidsExtrudeManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetSolidsExtrudeManager(pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Disposing releases the pointer directly; the finalizer path instead finalizes it, since
    /// other managed objects may already be gone.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
        Dispose(disposing: true);
        // Suppresses finalization after an explicit release, so the native pointer is not
        // finalized a second time.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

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

/// <summary>
/// Class to encapsulate the handle to the model observer.
/// </summary>
public sealed partial class ModelObserverHandle8 : IDisposable
{
    private unsafe NativeLayouts.NativeOculus* pPtr;

    public unsafe void reset()
    {
        NativeMethods.ResetModelObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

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
