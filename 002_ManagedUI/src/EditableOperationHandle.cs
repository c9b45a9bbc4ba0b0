/*
 * Wraps a native holder whose first slot carries an editable operation type pointer. The
 * constructor has NewHolder allocate the holder, and GetOperationType and op_MemberSelection both
 * read that same slot back. reset passes the holder to native code, and Dispose gives the field to
 * FreeHolder. Every method that touches pPtr ends with GC.KeepAlive(this), so the object stays
 * reachable until the native read or call has finished.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using global::System.Windows.Input;

public sealed partial class EditableOperationHandle : global::System.IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe EditableOperationHandle(void* p)
    {
        this.pPtr = (NativeLayouts.NativeOperationHandle*)Module1.NewHolder(p);
    }

    private unsafe global::NativeLayouts.NativeOperationHandle* pPtr;

    public unsafe global::ISolidsFindHolesManager.IEditableOperationType* GetOperationType()
    {
        try
        {
            // Dereferences pPtr once; after Dispose has freed the holder this read no longer
            // points at live memory.
            return *(global::ISolidsFindHolesManager.IEditableOperationType**)pPtr;
        }
        finally
        {
            global::System.GC.KeepAlive(this);
        }
    }

    [SpecialName]
    public unsafe global::ISolidsFindHolesManager.IEditableOperationType* op_MemberSelection()
    {
        try
        {
            // Returns exactly what GetOperationType returns.
            return *(global::ISolidsFindHolesManager.IEditableOperationType**)pPtr;
        }
        finally
        {
            global::System.GC.KeepAlive(this);
        }
    }

    public unsafe void reset()
    {
        // Passes the holder pointer itself, not the value stored in its slot.
        global::NativeMethods.ResetOperationHandle(pPtr);
        global::System.GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }
    public void Dispose()
    {
        Dispose(disposing: true);
        // Comes after the holder is released and tells the runtime not to run a finalizer for this
        // object.
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }

    private unsafe void OnDispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void OnFinalize()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
