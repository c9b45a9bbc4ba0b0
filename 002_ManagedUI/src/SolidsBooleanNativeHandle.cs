/*
 * Owns a native holder whose first pointer-sized slot holds the boolean manager pointer. The two
 * accessors read that slot. reset passes the holder to NativeMethods.ResetBooleanManager.
 * Dispose(true) and Dispose(false) both end in Module1.FreeHolder, which receives the field by
 * reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SolidsBooleanNativeHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBooleanManagerHolder* pPtr;

    public unsafe ISolidsBooleanManager* GetNativeModel()
    {
        // Reads the manager pointer stored at the start of the holder. pPtr must still point at a
        // live holder when this runs.
        ISolidsBooleanManager* result = *(ISolidsBooleanManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe ISolidsBooleanManager* op_MemberSelection()
    {
        ISolidsBooleanManager* result = *(ISolidsBooleanManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // This instance stays reachable until the native reset returns, through the KeepAlive that
        // follows.
        NativeMethods.ResetBooleanManager(pPtr);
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
