/*
 * Wraps a native manager pointer in a holder made by Module1.NewHolder and hands that pointer back
 * on request. GetNativeHandle and op_MemberSelection read it from the holder's first slot. reset
 * passes the holder to Module1.ResetAlignToPlaneManager, and both Dispose paths give it to
 * Module1.FreeHolder.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using App.NativeLayouts;

public sealed partial class AlignToPlaneNativeHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe AlignToPlaneNativeHandle(void* p)
    {
        this.pPtr = (AlignToPlaneManagerSlot*)Module1.NewHolder(p);
    }

    private unsafe AlignToPlaneManagerSlot* pPtr;

    public unsafe ISolidsAlignToPlaneManager* GetNativeHandle()
    {
        // Reads the holder's first eight bytes as the wrapped pointer; GC.KeepAlive after the read
        // keeps this object reachable until pPtr has been used.
        long num = *(long*)pPtr;
        GC.KeepAlive(this);
        return (ISolidsAlignToPlaneManager*)num;
    }

    [SpecialName]
    public unsafe ISolidsAlignToPlaneManager* op_MemberSelection()
    {
        long num = *(long*)pPtr;
        GC.KeepAlive(this);
        return (ISolidsAlignToPlaneManager*)num;
    }

    public unsafe void reset()
    {
        Module1.ResetAlignToPlaneManager(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        // The flag only chooses which private helper runs; both pass pPtr to FreeHolder by
        // reference, so the callee can update the field.
        if (A_0)
        {
            ReleaseOnDispose();
            return;
        }

        ReleaseOnFinalize();
    }

    public void Dispose()
    {
        Dispose(A_0: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void ReleaseOnDispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseOnFinalize()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
