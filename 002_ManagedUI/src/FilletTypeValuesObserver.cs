/*
 * Wraps a pointer to a native holder whose first field points to a FilletTypeNativeHandle.
 * op_MemberSelection reads that inner pointer, reset hands the holder to NativeModule, and both
 * disposal paths free the holder through Module1.FreeHolder.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class FilletTypeValuesObserver : IDisposable
{
    private unsafe NativeLayouts.NativeHearth* pPtr;

    public unsafe ManagedUI.Interop.FilletTypeNativeHandle* op_MemberSelection()
    {
        // Reads the first pointer-sized field of the holder, so pPtr must address a live holder
        // when this runs.
        ManagedUI.Interop.FilletTypeNativeHandle* xPtr = *((ManagedUI.Interop.FilletTypeNativeHandle**) this.pPtr);
        // Keeps this wrapper reachable until the inner pointer has been read from its holder.
        GC.KeepAlive(this);
        return xPtr;
    }

    public unsafe void reset()
    {
        // Resets the holder's contents while leaving the holder itself allocated until Dispose.
        NativeModule.ResetFilletTypeValuesPointer(this.pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Both branches end in the same FreeHolder call, so the holder is freed whether disposal is
    /// explicit or not.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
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
        // Tells the runtime not to finalize this instance after explicit disposal.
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
