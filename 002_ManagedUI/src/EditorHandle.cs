using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class EditorHandle : global::System.IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe EditorHandle(void* p)
    {
        this.pPtr = (NativeLayouts.NativeRubble*)Module1.NewHolder(p);
    }

    private unsafe global::NativeLayouts.NativeRubble* pPtr;

    public unsafe void reset()
    {
        // The KeepAlive keeps the handle reachable until the native reset completes.
        global::NativeMethods.ResetEditorHandle(pPtr);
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
    /// <summary>
    /// Explicit disposal runs OnDispose and cancels the finalizer, so OnFinalize does not also run.
    /// </summary>
    public void Dispose()
    {
        Dispose(disposing: true);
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
