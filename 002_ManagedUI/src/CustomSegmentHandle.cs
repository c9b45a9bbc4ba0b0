/*
 * Wraps a pointer to a native holder whose first field is an ISolidsHoleCustomSegment pointer, and
 * frees that holder through Module1.FreeHolder, either from Dispose or from the finalizer.
 * GetCustomSegment and op_MemberSelection both read the segment pointer out of the holder.
 * CustomSegmentViewModel.RawNativeModel reads it this way. Each member that touches pPtr ends with
 * GC.KeepAlive(this), so the finalizer cannot free the holder while a call is still using it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class CustomSegmentHandle : IDisposable
{
    private unsafe NativeLayouts.ThreadRef* pPtr;

    public unsafe ISolidsHoleCustomSegment* GetCustomSegment()
    {
        // Reads the first pointer-sized field of the holder, so pPtr must point to a live holder
        // when this runs.
        ISolidsHoleCustomSegment* nativeObject = *((ISolidsHoleCustomSegment**) this.pPtr);
        GC.KeepAlive(this);
        return nativeObject;
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // disposing is true from Dispose() and false from the finalizer; both branches end in the
        // same FreeHolder call.
        if (disposing)
        {
            this.ReleaseHandle();
        }
        else
        {
            this.FinalizeHandle();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        // The holder is already released, so the finalizer must not run and release it a second
        // time.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    [SpecialName]
    public unsafe ISolidsHoleCustomSegment* op_MemberSelection()
    {
        ISolidsHoleCustomSegment* nativeObject = *((ISolidsHoleCustomSegment**) this.pPtr);
        GC.KeepAlive(this);
        return nativeObject;
    }

    public unsafe void reset()
    {
        // Passes the holder pointer itself, not the segment pointer read from it.
        Module1.zda(pPtr);
        GC.KeepAlive(this);
    }

    ~CustomSegmentHandle()
    {
        this.Dispose(false);
    }

    private unsafe void ReleaseHandle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeHandle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
