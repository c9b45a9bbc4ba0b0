/*
 * Wraps a pointer to a native holder whose first field points to the editable segment-style
 * interface. GetNativeModel and op_MemberSelection both return that inner pointer. reset goes
 * through NativeModule, and disposal frees the holder with Module1.FreeHolder.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SegmentStyleNativeModel : IDisposable
{
    private unsafe NativeLayouts.NativeSegmentStyleModel* pPtr;

    public unsafe ISolidsHoleCustomSegment.IEditableSegmentStyleEnum* GetNativeModel()
    {
        // Dereferences pPtr as a pointer to a pointer, so it needs a live holder here.
        ISolidsHoleCustomSegment.IEditableSegmentStyleEnum* xPtr = *((ISolidsHoleCustomSegment.IEditableSegmentStyleEnum**) this.pPtr);
        // Keeps the wrapper reachable until the inner pointer has been read.
        GC.KeepAlive(this);
        return xPtr;
    }

    public unsafe ISolidsHoleCustomSegment.IEditableSegmentStyleEnum* op_MemberSelection()
    {
        // Performs the same read as GetNativeModel and returns the same pointer.
        ISolidsHoleCustomSegment.IEditableSegmentStyleEnum* xPtr = *((ISolidsHoleCustomSegment.IEditableSegmentStyleEnum**) this.pPtr);
        GC.KeepAlive(this);
        return xPtr;
    }

    public unsafe void reset()
    {
        // Resets the holder's contents while keeping the holder allocated until Dispose.
        NativeModule.ResetSegmentStyleModelPointer(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both paths end in FreeHolder, so disposal frees the holder whatever the argument.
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
        // Prevents finalization after explicit disposal.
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
