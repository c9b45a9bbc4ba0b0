/*
 * Owns a native holder whose first field is a PtrH pointer, used by EditableEnumViewModelBase to
 * watch a value list. Its Destroy reads that pointer through op_MemberSelection and passes it to
 * Module1.ywb, then calls reset, which passes the holder to Module1.zak. Dispose or the finalizer
 * releases the holder through Module1.FreeHolder.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ValueListObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeCupola* pPtr;

    [SpecialName]
    public unsafe ManagedUI.Interop.PtrH* op_MemberSelection()
    {
        // Reads the holder's first field; pPtr must point to a live holder, so this has to run
        // before Dispose.
        ManagedUI.Interop.PtrH* nativeObject = *((ManagedUI.Interop.PtrH**) this.pPtr);
        GC.KeepAlive(this);
        return nativeObject;
    }

    public unsafe void reset()
    {
        Module1.zak(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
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
        // Prevents the finalizer from releasing the holder a second time.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    ~ValueListObserverHandle()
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
