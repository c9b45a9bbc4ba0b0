/*
 * Wraps a pointer to a native holder whose first field points to a PtrM. op_MemberSelection reads
 * that inner pointer, and reset goes through NativeModule. Both disposal paths free the holder
 * through Module1.FreeHolder.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SegmentStyleValuesObserver : IDisposable
{
    private unsafe NativeLayouts.NativeKiln* pPtr;

    public unsafe ManagedUI.Interop.PtrM* op_MemberSelection()
    {
        // Reads the first pointer-sized field of the holder, so pPtr must still address a live
        // holder.
        ManagedUI.Interop.PtrM* xPtr = *((ManagedUI.Interop.PtrM**) this.pPtr);
        // Keeps this wrapper reachable until the read from its holder completes.
        GC.KeepAlive(this);
        return xPtr;
    }

    public unsafe void reset()
    {
        // Resets the holder; callers read the inner pointer before calling this.
        NativeModule.ResetSegmentStyleValuesPointer(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Either branch reaches the same FreeHolder call.
        if (disposing)
        {
            this.DestroyPointer();
        }
        else
        {
            this.DeallocatePointer();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        // Disables finalization once disposal has been done explicitly.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyPointer()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void DeallocatePointer()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
