/*
 * Holds a native holder whose first slot carries an IEditableHoleSelectionModeEnum pointer. Two
 * accessors read that slot and reset hands the holder to Module1.adcp. Both Dispose paths pass the
 * field by ref to Module1.FreeHolder.
 */
using System;

public sealed partial class SelectionModeHandle : System.IDisposable
{
#pragma warning disable 169
    private unsafe NativeLayouts.NativeSelectionModeModel* pPtr;
#pragma warning restore 169

    public unsafe ISolidsHoleManager.IEditableHoleSelectionModeEnum* GetEditableSelectionMode()
    {
        // Reads the holder as 8-byte slots and returns slot 0 as the pointer. KeepAlive holds this
        // wrapper until the read is done.
        ISolidsHoleManager.IEditableHoleSelectionModeEnum* result= (ISolidsHoleManager.IEditableHoleSelectionModeEnum*)(((long*)this.pPtr)[0]);
        GC.KeepAlive(this);
        return result;
    }

    public unsafe ISolidsHoleManager.IEditableHoleSelectionModeEnum* op_MemberSelection()
    {
        // Returns the same slot, and so the same pointer, as GetEditableSelectionMode.
        ISolidsHoleManager.IEditableHoleSelectionModeEnum* result= (ISolidsHoleManager.IEditableHoleSelectionModeEnum*)(((long*)this.pPtr)[0]);
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        global::Module1.adcp(pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            aldb();
        }
        else
        {
            alda();
        }
    }

    public void Dispose()
    {
        // Dispose(true) frees the holder before SuppressFinalize is called.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void aldb()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void alda()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
