using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>
/// Encapsulates APIs required to interact with the native CPP instance.
/// </summary>
public sealed partial class NativeObserverHandle4 : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeObserverHandle4(void* p)
    {
        this.pPtr = (App.NativeLayouts.ZephyrBlock*)Module1.NewHolder(p);
    }

    unsafe private App.NativeLayouts.ZephyrBlock* pPtr;

    /// <summary>
    /// Hands the observer pointer to the native module to replace the one held at pPtr.
    /// </summary>
    unsafe public void reset(ManagedUI.Interop.FilletsModelObserver* ptr)
    {
        NativeModule.ResetModelObserver(this.pPtr, ptr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// The managed path and the finalizer path release different resources.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean bDisposing)
    {
        if (bDisposing)
            Dispose_ReleaseManagedResources();
        else
        {
            Dispose_ReleaseUnmanagedResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void Dispose_ReleaseManagedResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void Dispose_ReleaseUnmanagedResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
