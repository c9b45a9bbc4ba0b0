/*
 * Each sealed handle class owns one native holder, a block whose first slot stores a wrapped
 * pointer. Accessors such as GetValue, GetModel and op_MemberSelection read that slot and return
 * it cast to their target pointer type. reset forwards the holder to a matching NativeMethods
 * call. Both disposal paths free the holder through Module1.FreeHolder, passing the field by ref.
 * NativeSimpleStyleHandle and NativeModelObserverHandle allocate their holders in their
 * constructors with Module1.NewHolder, and NativeBlock64 is a fixed 64-byte layout whose
 * ReleaseNative hands its address to a native destroy call.
 */
using System;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using NativeLayouts;

public sealed partial class NativeObjectHandle2 : IDisposable
{
    /// <summary>
    /// The holder's first slot holds a NativeEditorTarget pointer.
    /// </summary>
    private unsafe NativeLoom* pPtr;

    /// <summary>
    /// There is no null check, so the holder must still be allocated when this is called.
    /// </summary>
    public unsafe NativeEditorTarget* op_MemberSelection()
    {
        return *(NativeEditorTarget**)pPtr;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetLoom(pPtr);
    }

    /// <summary>
    /// Both branches make the same FreeHolder call; the flag only decides which private method
    /// makes it.
    /// </summary>
    protected void Dispose(bool isDisposing)
    {
        if (isDisposing)
            ReleaseManagedState();
        else
            ReleaseNativeState();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Passing pPtr by ref lets FreeHolder write back to this handle's own field.
    /// </summary>
    private unsafe void ReleaseManagedState()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseNativeState()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class NativeValueHandle : IDisposable
{
    private unsafe NativeBlock16_45* pPtr;

    /// <summary>
    /// Reads the HoleListRef pointer from the first slot; the holder must be live.
    /// </summary>
    public unsafe HoleListRef* GetValue()
    {
        return *(HoleListRef**)pPtr;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetHoleList(pPtr);
    }

    protected void Dispose(bool isDisposing)
    {
        if (isDisposing)
            ReleaseManagedState();
        else
            ReleaseNativeState();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private unsafe void ReleaseManagedState()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseNativeState()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class NativeHandleWrapper : IDisposable
{
    private unsafe NativeVesper* pPtr;

    /// <summary>
    /// Returns the same first-slot pointer as op_MemberSelection.
    /// </summary>
    public unsafe NativeStyleEditorTarget* GetValue()
    {
        return *(NativeStyleEditorTarget**)pPtr;
    }

    public unsafe NativeStyleEditorTarget* op_MemberSelection()
    {
        return *(NativeStyleEditorTarget**)pPtr;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetVesper(pPtr);
    }

    protected void Dispose(bool isDisposing)
    {
        if (isDisposing)
            ReleaseManagedState();
        else
            ReleaseNativeState();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private unsafe void ReleaseManagedState()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseNativeState()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class NativeSimpleStyleHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeSimpleStyleHandle(void* p)
    {
        // NewHolder's result is reinterpreted as NativeProbe*, and GetModel later reads p back
        // from it.
        this.pPtr = (NativeProbe*)Module1.NewHolder(p);
    }

    private unsafe NativeProbe* pPtr;

    /// <summary>
    /// This is the pointer NotifyingModelBase.RawNativeModel exposes, and it requires a holder that
    /// has not been freed.
    /// </summary>
    public unsafe ISolidsHoleSimpleStyle* GetModel()
    {
        return *(ISolidsHoleSimpleStyle**)pPtr;
    }

    public unsafe ISolidsHoleSimpleStyle* op_MemberSelection()
    {
        return *(ISolidsHoleSimpleStyle**)pPtr;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetProbe(pPtr);
    }

    protected void Dispose(bool isDisposing)
    {
        if (isDisposing)
            ReleaseManagedState();
        else
            ReleaseNativeStyle();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private unsafe void ReleaseManagedState()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseNativeStyle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class NativeModelObserverHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeModelObserverHandle(void* p)
    {
        // NotifyingModelBase constructs this handle with null, so in that use the holder wraps a
        // null pointer.
        this.pPtr = (NativeBlock16_04*)Module1.NewHolder(p);
    }

    private unsafe NativeBlock16_04* pPtr;

    public unsafe void reset()
    {
        NativeMethods.ResetModelObserver(pPtr);
    }

    protected void Dispose(bool isDisposing)
    {
        if (isDisposing)
            ReleaseManagedState();
        else
            ReleaseNativeState();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private unsafe void ReleaseManagedState()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseNativeState()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

namespace NativeLayouts
{
    /// <summary>
    /// Size = 64 pads the struct to 64 bytes even though it declares one 8-byte field, so copies
    /// and pointer arithmetic cover the whole block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    public struct NativeBlock64
    {
        private long m_Data;

        public static unsafe void ReleaseNative(NativeBlock64* block)
        {
            // Reinterprets the block's address as HoleCoreRef* for the native destroy call; the
            // struct's own field is not cleared here.
            NativeMethods.DestroyHoleCore((HoleCoreRef*)block);
        }
    }
}
