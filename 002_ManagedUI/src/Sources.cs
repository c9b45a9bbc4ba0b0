/*
 * Sealed handle classes, each owning one native holder for a pointer to a native object, with
 * GC.KeepAlive(this) after each native access so the handle stays reachable until that access
 * finishes. Most allocate the holder with Module1.NewHolder(p) and read the wrapped pointer by
 * dereferencing the holder's first slot. NativeHandle instead allocates a 16-byte block with
 * Module1.@new, constructs it around a collection source, and deletes the block if construction
 * throws. reset forwards to a type-specific Module1 reset, and both the disposing and
 * non-disposing Dispose paths free the holder through Module1.FreeHolder.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeFilletManagerHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeFilletManagerHandle(void* p)
    {
        // The view models pass the native manager pointer here; the handle stores the holder, not
        // the pointer itself.
        this.pPtr = (NativeLayouts.NativeFilletManagerPointer*)Module1.NewHolder(p);
    }

    /// <summary>
    /// Points at the holder; the manager pointer is the holder's first slot.
    /// </summary>
    unsafe private NativeLayouts.NativeFilletManagerPointer* pPtr;

    /// <summary>
    /// Casting the holder to a pointer-to-pointer and dereferencing it yields the first slot, which
    /// is the wrapped manager pointer.
    /// </summary>
    unsafe public ISolidsConstantFilletManager* GetNativePointer() { ISolidsConstantFilletManager* modReturn = *(ISolidsConstantFilletManager**)pPtr; GC.KeepAlive(this); return modReturn; }

    /// <summary>
    /// Returns the same value as GetNativePointer, by the same read.
    /// </summary>
    unsafe public ISolidsConstantFilletManager* op_MemberSelection() { ISolidsConstantFilletManager* modReturn = *(ISolidsConstantFilletManager**)pPtr; GC.KeepAlive(this); return modReturn; }

    unsafe public void reset()
    {
        // Forwards to the native reset for this holder type; KeepAlive keeps the handle alive
        // until it returns.
        Module1.ResetFilletManagerPointer(pPtr);

        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        // Both branches free the same holder, so explicit disposal and the finalizer path release
        // it alike.
        if (bDisposing)
            DestroyPointer();
        else
            FinalizePointer();
    }

    public void Dispose()
    {
        Dispose(true);
        // SuppressFinalize stops finalization for an instance that Dispose has already freed.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// pPtr is passed by ref, so FreeHolder can update the field itself.
    /// </summary>
    private unsafe void DestroyPointer()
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

public sealed partial class NativeCheckMethodHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeCheckMethodHandle(void* p)
    {
        // Stores the holder for a native editable check-method pointer, which
        // CheckMethodViewModelBase passes in.
        this.pPtr = (NativeLayouts.NativeCheckMethodPointer*)Module1.NewHolder(p);
    }

    unsafe private NativeLayouts.NativeCheckMethodPointer* pPtr;

    /// <summary>
    /// Reads the holder's first slot as the wrapped check-method pointer.
    /// </summary>
    unsafe public ISolidsConstantFilletManager.IEditableCheckMethod* GetNativePointer() { ISolidsConstantFilletManager.IEditableCheckMethod* modReturn = *(ISolidsConstantFilletManager.IEditableCheckMethod**)pPtr; GC.KeepAlive(this); return modReturn; }

    unsafe public ISolidsConstantFilletManager.IEditableCheckMethod* op_MemberSelection() { ISolidsConstantFilletManager.IEditableCheckMethod* modReturn = *(ISolidsConstantFilletManager.IEditableCheckMethod**)pPtr; GC.KeepAlive(this); return modReturn; }

    unsafe public void reset()
    {
        // Forwards to the check-method-specific reset.
        Module1.ResetCheckMethodPointer(pPtr);

        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        if (bDisposing)
            DestroyPointer();
        else
            FinalizePointer();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyPointer()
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

public sealed partial class ModelObserverHandle16 : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe ModelObserverHandle16(void* p)
    {
        // Used for model observers, which NativeModelViewModel5 creates with a null pointer; this
        // handle has no getter, only reset and disposal.
        this.pPtr = (NativeLayouts.NativeHeadroom*)Module1.NewHolder(p);
    }

    unsafe private NativeLayouts.NativeHeadroom* pPtr;

    unsafe public void reset()
    {
        Module1.ResetModelObserver(pPtr);

        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        if (bDisposing)
            DestroyPointer();
        else
            FinalizePointer();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyPointer()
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

public sealed partial class CollectionObserverHandle2 : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe CollectionObserverHandle2(void* p)
    {
        // ViewModelCollectionBase creates this with a null pointer, and whether its connector is
        // null decides whether collection events are raised.
        this.pPtr = (NativeLayouts.NativeXenon*)Module1.NewHolder(p);
    }

    unsafe private NativeLayouts.NativeXenon* pPtr;

    /// <summary>
    /// Reads the holder's first slot as the collection observer connector; op_MemberSelection below
    /// does the same read.
    /// </summary>
    unsafe public ManagedUI.Interop.CollectionObserverConnector* GetNativePointer() { ManagedUI.Interop.CollectionObserverConnector* modReturn = *(ManagedUI.Interop.CollectionObserverConnector**)pPtr; GC.KeepAlive(this); return modReturn; }

    unsafe public ManagedUI.Interop.CollectionObserverConnector* op_MemberSelection() { ManagedUI.Interop.CollectionObserverConnector* modReturn = *(ManagedUI.Interop.CollectionObserverConnector**)pPtr; GC.KeepAlive(this); return modReturn; }

    unsafe public void reset()
    {
        // ViewModelCollectionBase calls this after it releases the connector.
        Module1.ResetCollectionObserver(pPtr);

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Same rule as the other handles: either branch frees the holder.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        if (bDisposing)
            DestroyPointer();
        else
            FinalizePointer();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyPointer()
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

public sealed partial class NativeHandle : IDisposable
{
    unsafe private NativeLayouts.NativeBlock16_38* pPtr;

    unsafe public NativeHandle(NativeLayouts.NativeCollectionSource* target)
    {
        // Allocates 16 raw bytes for the block before constructing anything in them.
        NativeLayouts.NativeBlock16_38* pBlock = (NativeLayouts.NativeBlock16_38*)Module1.@new(16ul);
        NativeLayouts.NativeBlock16_38* pConstructed = null;
        bool bConstructed = false;
        try
        {
            // If allocation returned null, construction is skipped and pConstructed stays null, so
            // pPtr ends up null.
            if (pBlock != null)
                pConstructed = Module1.ConstructNativeBlock(pBlock, target);
            // Reached only when ConstructNativeBlock returns without throwing.
            bConstructed = true;
        }
        finally
        {
            // When construction throws, the raw block is passed to Module1.delete with its size,
            // and the exception then propagates out of the constructor.
            if (!bConstructed)
                Module1.delete(pBlock, 16ul);
        }
        // pPtr is set from the constructed result only after the try has completed.
        pPtr = pConstructed;
    }

    /// <summary>
    /// Reads the block's first slot as the wrapped collection source.
    /// </summary>
    unsafe public NativeLayouts.NativeCollectionSource* GetNativeObject() { NativeLayouts.NativeCollectionSource* modReturn = *(NativeLayouts.NativeCollectionSource**)pPtr; GC.KeepAlive(this); return modReturn; }

    unsafe public void reset()
    {
        // ViewModelCollectionBase calls this first during disposal, before this handle is
        // disposed.
        Module1.ResetNativeBlock(pPtr);

        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        if (bDisposing)
            DestroyPointer();
        else
            FinalizePointer();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyPointer()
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

public sealed partial class ValuesObserverHandle2 : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe ValuesObserverHandle2(void* p)
    {
        // Holder for a values observer; EditableCheckMethodViewModel creates two, one for standard
        // and one for recent values, each with a null pointer.
        this.pPtr = (NativeLayouts.NativeTrellis*)Module1.NewHolder(p);
    }

    unsafe private NativeLayouts.NativeTrellis* pPtr;

    /// <summary>
    /// Returns the connector from the holder's first slot; EditableCheckMethodViewModel passes it
    /// to Module1.ReleaseValuesObserver before calling reset.
    /// </summary>
    unsafe public ManagedUI.Interop.ValuesObserverConnector* op_MemberSelection() { ManagedUI.Interop.ValuesObserverConnector* modReturn = *(ManagedUI.Interop.ValuesObserverConnector**)pPtr; GC.KeepAlive(this); return modReturn; }

    unsafe public void reset()
    {
        Module1.ResetValuesObserver(pPtr);

        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        if (bDisposing)
            DestroyPointer();
        else
            FinalizePointer();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyPointer()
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

public sealed partial class CheckMethodObserverHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe CheckMethodObserverHandle(void* p)
    {
        // Holder for the check-method observer that CheckMethodViewModelBase creates with a null
        // pointer; like ModelObserverHandle16, it has only reset and disposal.
        this.pPtr = (NativeLayouts.NativeGrout*)Module1.NewHolder(p);
    }

    unsafe private NativeLayouts.NativeGrout* pPtr;

    unsafe public void reset()
    {
        Module1.ResetCheckMethodObserver(pPtr);

        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        if (bDisposing)
            DestroyPointer();
        else
            FinalizePointer();
    }

    public void Dispose()
    {
        Dispose(true);
        // Suppresses finalization for an instance already freed by Dispose.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyPointer()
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
