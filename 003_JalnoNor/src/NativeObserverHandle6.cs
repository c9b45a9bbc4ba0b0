/*
 * Wraps a native observer holder the way NativeModelHandle5 wraps the model. The constructor
 * allocates a holder for the given pointer, reset passes a layout pointer along with the holder to
 * a native routine, and disposal frees the holder.
 */
using App.NativeLayouts;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

public sealed partial class NativeObserverHandle6 : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeObserverHandle6(void* p)
    {
        this.pPtr = (ThistleSlot*)Module1.NewHolder(p);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        bool flag = A_0;
        if (flag)
        {
            this.ReleaseOnDispose();
        }
        else
        {
            this.ReleaseOnFinalize();
        }
    }

    /// <summary>
    /// Passes both the holder and the layout pointer to NativeMethods.ResetObserverSlot, which
    /// decides what is stored.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.NativeModelObserverLayout* ptr)
    {
        ThistleSlot* ptr2 = this.pPtr;
        NativeMethods.ResetObserverSlot(ptr2, ptr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// ViewModelBase8 calls this from its own Dispose(true), after ReleaseManagedResources.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe ThistleSlot* pPtr;

    private unsafe void ReleaseOnDispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseOnFinalize()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
