/*
 * Managed owner of a native holder that stores an IEditableColorMethod pointer in its first slot.
 * ReadModelPointer and op_MemberSelection both return that stored pointer. reset hands the holder
 * to the native delete function. Dispose frees the holder through Module1.FreeHolder on both the
 * release path and the finalize path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class NativeEditableColorHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeEditableColorHandle(void* p)
    {
        this.pPtr = (NativeLayouts.NativeEditableColorHandle*)Module1.NewHolder(p);
    }

    #region Constructor(s)
    #endregion // Constructor(s)

    #region raw Dispose Glue
    public unsafe ISolidsFindHolesManager.IEditableColorMethod* ReadModelPointer()
    {
        // Treats the holder as a pointer to a pointer and reads its first slot; KeepAlive keeps
        // this object reachable until the read is done.
        ISolidsFindHolesManager.IEditableColorMethod* model = *(ISolidsFindHolesManager.IEditableColorMethod**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe ISolidsFindHolesManager.IEditableColorMethod* op_MemberSelection()
    {
        // Returns the same first-slot pointer as ReadModelPointer.
        ISolidsFindHolesManager.IEditableColorMethod* model = *(ISolidsFindHolesManager.IEditableColorMethod**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe void reset()
    {
        // Passes the holder itself, not the stored model pointer, to the native delete function.
        NativeMethods.Solids_Manager_IEditableColorMethod__Delete((NativeLayouts.NativeEditableColorHandle*)(pPtr));
        GC.KeepAlive(this);
    }

    unsafe NativeLayouts.NativeEditableColorHandle* pPtr;
    #endregion

    #region Methods

    /// <summary>
    /// Both branches free the holder the same way; the flag only selects which helper runs.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        if (bDisposing)
        {
            Dispose_Release_Glue();
        }
        else
        {
            Dispose_Finalize_Glue();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion // Methods

    /// <summary>
    /// pPtr is passed by reference so that FreeHolder can update the field itself.
    /// </summary>
    private unsafe void Dispose_Release_Glue()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void Dispose_Finalize_Glue()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
