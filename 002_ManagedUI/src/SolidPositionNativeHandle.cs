/*
 * Owns a native holder whose first pointer-sized slot holds the solid-position manager pointer.
 * GetNativeModel and op_MemberSelection both read that slot. reset forwards the holder to
 * NativeMethods.ResetSolidPositionManager. Either dispose path releases it through
 * Module1.FreeHolder, passing the field by reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SolidPositionNativeHandle : IDisposable
{
    private unsafe NativeLayouts.NativeKestrel* pPtr;

    public unsafe ISolidsSolidPositionManager* GetNativeModel()
    {
        // Reinterprets the holder as a pointer to a manager pointer and reads it. This assumes
        // pPtr points at a live holder whose first field is that pointer.
        ISolidsSolidPositionManager* result = *(ISolidsSolidPositionManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe ISolidsSolidPositionManager* op_MemberSelection()
    {
        // Performs the same read as GetNativeModel, so both return the same manager pointer.
        ISolidsSolidPositionManager* result = *(ISolidsSolidPositionManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetSolidPositionManager(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyHandle()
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
