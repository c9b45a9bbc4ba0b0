/*
 * Owns a holder from Module1.NewHolder around a NativeModel pointer and reads that pointer back
 * from the holder's first slot. Both branches of Dispose(bool) free the holder through
 * Module1.FreeHolder, which takes the field by reference. reset passes the holder itself to
 * NativeMethods.
 */
using System;
using System.Windows;
using ManagedUI.Interop;
using NativeLayouts;

public sealed partial class NativeModelHandle10 : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeModelHandle10(void* p)
    {
        this.pPtr = (NativePlinth*)Module1.NewHolder(p);
    }

    /// <summary>
    /// op_MemberSelection is the special name of the member-selection operator; it dereferences the
    /// holder's first slot to return the wrapped pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public unsafe ManagedUI.Interop.NativeModel* op_MemberSelection()
    {
        var ptr = *(ManagedUI.Interop.NativeModel**) this.pPtr;

        GC.KeepAlive(this);
        return ptr;
    }

    private unsafe NativePlinth* pPtr;

    public unsafe void reset()
    {
          NativeMethods.ResetNativeModelPointer(this.pPtr);

        GC.KeepAlive(this);
    }


    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected  void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            this.OnDispose();
        }
        else
        {
            this.OnFinalize();
        }
    }


    public void Dispose()
    {
        this.Dispose(true);

        // SuppressFinalize comes after the explicit release, so a finalizer, if one is defined,
        // does not free the holder again.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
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
