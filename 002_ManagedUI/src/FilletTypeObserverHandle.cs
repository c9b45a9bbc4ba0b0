/*
 * Wraps a pointer to a native holder whose first field is an IEditableFilletTypeEnum pointer. The
 * holder is freed through Module1.FreeHolder, from Dispose or, when Dispose was never called, from
 * the finalizer. GetFilletType and op_MemberSelection return the same pointer read from the
 * holder. reset passes the holder to Module1.zcr. GC.KeepAlive(this) after each use of pPtr keeps
 * the finalizer from freeing the holder mid-call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class FilletTypeObserverHandle : IDisposable
{
    private unsafe NativeLayouts.FilletRef* pPtr;

    public unsafe ISolidsHoleCustomSegment.IEditableFilletTypeEnum* GetFilletType()
    {
        // Reads the holder's first field, so pPtr must point to a live holder here.
        ISolidsHoleCustomSegment.IEditableFilletTypeEnum* pum2Ptr = *((ISolidsHoleCustomSegment.IEditableFilletTypeEnum**) this.pPtr);
        GC.KeepAlive(this);
        return pum2Ptr;
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // True from Dispose(), false from the finalizer; both paths reach the same FreeHolder
        // call.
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
        // Stops the finalizer from freeing the already released holder again.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    [SpecialName]
    public unsafe ISolidsHoleCustomSegment.IEditableFilletTypeEnum* op_MemberSelection()
    {
        ISolidsHoleCustomSegment.IEditableFilletTypeEnum* pum2Ptr = *((ISolidsHoleCustomSegment.IEditableFilletTypeEnum**) this.pPtr);
        GC.KeepAlive(this);
        return pum2Ptr;
    }

    public unsafe void reset()
    {
        // Hands over the holder pointer, not the fillet-type pointer stored inside it.
        Module1.zcr(pPtr);
        GC.KeepAlive(this);
    }

    ~FilletTypeObserverHandle()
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
