/*
 * Three handle classes each own one pointer to a native holder and tie the holder's lifetime to a
 * managed object. The pointer accessors read the first pointer-sized slot of the holder and return
 * it as a typed native pointer. reset hands the holder to a NativeModule reset routine. Both
 * explicit Dispose and the finalizer end in Module1.FreeHolder, with the field passed by
 * reference. Each public member ends with GC.KeepAlive(this), which keeps the finalizer that frees
 * the holder from running before the native access is done.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class DepthMethodHandle : IDisposable
{
    private unsafe NativeLayouts.NativeCookie* pPtr;

    public unsafe ISolidsHoleOperation.IEditableDepthMethod* GetNativePointer()
    {
        // Treats the holder as a pointer to a pointer: the interface pointer is stored in its
        // first slot, so the holder must not have been handed to FreeHolder before this read.
        ISolidsHoleOperation.IEditableDepthMethod* pointer = *(ISolidsHoleOperation.IEditableDepthMethod**)pPtr;
        GC.KeepAlive(this);
        return pointer;
    }

    /// <summary>
    /// Returns the same slot as GetNativePointer; the two calls are interchangeable.
    /// </summary>
    public unsafe ISolidsHoleOperation.IEditableDepthMethod* op_MemberSelection()
    {
        ISolidsHoleOperation.IEditableDepthMethod* pointer = *(ISolidsHoleOperation.IEditableDepthMethod**)pPtr;
        GC.KeepAlive(this);
        return pointer;
    }

    public unsafe void reset()
    {
        NativeModule.ResetDepthMethod(pPtr);
        GC.KeepAlive(this);
    }

    #region Destructor

    /// <summary>
    /// Runs only if Dispose() was not called, since Dispose() suppresses finalization; it takes the
    /// FinalizeNative path.
    /// </summary>
    ~DepthMethodHandle()
    {
        Dispose(false);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeNative();
        }
        else
        {
            FinalizeNative();
        }
    }
    /// <summary>
    /// Frees through DisposeNative, then SuppressFinalize stops the finalizer from freeing the
    /// holder a second time.
    /// </summary>
    public void Dispose()
    {
        Dispose(true); GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    #endregion

    /// <summary>
    /// Passing the field by ref lets FreeHolder update pPtr itself rather than a copy.
    /// </summary>
    private unsafe void DisposeNative()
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

public sealed partial class DepthMethodObserverHandle : IDisposable
{
    /// <summary>
    /// Owns the observer's native holder, which callers reach through reset and disposal.
    /// </summary>
    private unsafe NativeLayouts.NativeRostrum* pPtr;

    public unsafe void reset()
    {
        NativeModule.ResetDepthMethodObserver(pPtr);
        GC.KeepAlive(this);
    }

    #region Destructor

    ~DepthMethodObserverHandle()
    {
        Dispose(false);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeNative();
        }
        else
        {
            FinalizeNative();
        }
    }
    public void Dispose()
    {
        Dispose(true); GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    #endregion

    private unsafe void DisposeNative()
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

public sealed partial class DepthMethodValuesObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeFathom* pPtr;

    /// <summary>
    /// Reads the values pointer that the observer holder keeps in its first slot, the same layout
    /// the other handles use.
    /// </summary>
    public unsafe ManagedUI.Interop.NativeDepthValues* op_MemberSelection()
    {
        ManagedUI.Interop.NativeDepthValues* pointer = *(ManagedUI.Interop.NativeDepthValues**)pPtr;
        GC.KeepAlive(this);
        return pointer;
    }

    public unsafe void reset()
    {
        NativeModule.ResetDepthMethodValuesObserver(pPtr);
        GC.KeepAlive(this);
    }

    #region Destructor

    ~DepthMethodValuesObserverHandle()
    {
        Dispose(false);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeNative();
        }
        else
        {
            FinalizeNative();
        }
    }
    public void Dispose()
    {
        Dispose(true); GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    #endregion

    private unsafe void DisposeNative()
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
