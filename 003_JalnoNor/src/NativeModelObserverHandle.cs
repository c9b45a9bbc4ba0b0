using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using App.NativeLayouts;
using ManagedUI.Interop;

public sealed partial class NativeModelObserverHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeModelObserverHandle(void* p)
    {
        this.pPtr = (RavenBlock*)Module1.NewHolder(p);
    }

    /// <summary>
    /// Native storage holding the model observer.
    /// </summary>
    private unsafe RavenBlock* pPtr;

    /// <summary>
    /// Replaces the observed native observer pointer with the one passed in.
    /// </summary>
    public unsafe void reset(ModelObserverImpl* ptr)
    {
        NativeModule.ResetModelObserverPointer(this.pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            this.DestroyPointer();
        }
        else
        {
            this.FinalizePointer();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyPointer()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizePointer()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
