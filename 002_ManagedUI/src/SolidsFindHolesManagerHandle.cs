/*
 * Holds a native holder whose first slot stores an ISolidsFindHolesManager pointer. GetManager and
 * op_MemberSelection read that slot, reset hands the holder to ResetManagerHandle, and Dispose
 * releases it through FreeHolder. ViewModelBase6 reaches the manager through GetManager for its
 * RawNativeModel property.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using global::System.Windows.Input;

public sealed partial class SolidsFindHolesManagerHandle : global::System.IDisposable
{
    private unsafe global::NativeLayouts.NativeManagerHandle* pPtr;

    public unsafe global::ISolidsFindHolesManager* GetManager()
    {
        try
        {
            // Dereferences the holder once; the KeepAlive in finally keeps this object reachable
            // until the read completes.
            return *(global::ISolidsFindHolesManager**)pPtr;
        }
        finally
        {
            global::System.GC.KeepAlive(this);
        }
    }

    [SpecialName]
    public unsafe global::ISolidsFindHolesManager* op_MemberSelection()
    {
        try
        {
            return *(global::ISolidsFindHolesManager**)pPtr;
        }
        finally
        {
            global::System.GC.KeepAlive(this);
        }
    }

    public unsafe void reset()
    {
        global::NativeMethods.ResetManagerHandle(pPtr);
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
        // Follows the release so the runtime skips any finalizer for an object whose holder is
        // already gone.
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
