/*
 * Three handle classes wrap native holders for the SubTypeEnum model, its model observer and its
 * collection value observers, following one pattern. Each keeps a private holder pointer and
 * offers accessors that read the holder's first slot as a typed pointer. A reset forwards to
 * NativeModule, and disposal goes through Module1.FreeHolder from either Dispose or the finalizer.
 * GC.KeepAlive(this) at the end of each public member keeps the finalizer from freeing the holder
 * while a call is still using it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SubTypeEnumHandle : IDisposable
{
    private unsafe NativeLayouts.NativeMarker* pPtr;

    /// <summary>
    /// Dereferences pPtr as a pointer to the interface pointer, so pPtr must be non-null and not
    /// yet handed to FreeHolder.
    /// </summary>
    public unsafe ISolidsHoleOperation.IEditableSubTypeEnum* GetNativePointer()
    {
        ISolidsHoleOperation.IEditableSubTypeEnum* pointer = *(ISolidsHoleOperation.IEditableSubTypeEnum**)pPtr;
        GC.KeepAlive(this);
        return pointer;
    }

    /// <summary>
    /// Same read as GetNativePointer.
    /// </summary>
    public unsafe ISolidsHoleOperation.IEditableSubTypeEnum* op_MemberSelection()
    {
        ISolidsHoleOperation.IEditableSubTypeEnum* pointer = *(ISolidsHoleOperation.IEditableSubTypeEnum**)pPtr;
        GC.KeepAlive(this);
        return pointer;
    }

    public unsafe void reset()
    {
        NativeModule.ResetSubTypeEnum(pPtr);
        GC.KeepAlive(this);
    }

    #region Destructor

    ~SubTypeEnumHandle()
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

public sealed partial class ModelObserverHandle9 : IDisposable
{
    /// <summary>
    /// Observer holder with reset and disposal; SubTypeEnumModelBase disposes it between its
    /// destroyers and the model handle.
    /// </summary>
    private unsafe NativeLayouts.NativeBlock16_01* pPtr;

    public unsafe void reset()
    {
        NativeModule.ResetModelObserver(pPtr);
        GC.KeepAlive(this);
    }

    #region Destructor

    ~ModelObserverHandle9()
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

public sealed partial class CollectionValuesObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeOasis* pPtr;

    /// <summary>
    /// Returns the collection values pointer that EditableSubTypeEnumValue passes to
    /// NativeModule.UnregisterObserver before calling reset.
    /// </summary>
    public unsafe ManagedUI.Interop.NativeCollectionValues* op_MemberSelection()
    {
        ManagedUI.Interop.NativeCollectionValues* pointer = *(ManagedUI.Interop.NativeCollectionValues**)pPtr;
        GC.KeepAlive(this);
        return pointer;
    }

    public unsafe void reset()
    {
        NativeModule.ResetCollectionValuesObserver(pPtr);
        GC.KeepAlive(this);
    }

    #region Destructor

    /// <summary>
    /// Reached only when Dispose() was not called, because Dispose() suppresses finalization.
    /// </summary>
    ~CollectionValuesObserverHandle()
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
    /// SuppressFinalize comes after the free, so the finalizer still runs if the free throws.
    /// </summary>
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
