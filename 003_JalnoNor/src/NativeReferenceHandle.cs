using System;
using System.Runtime.ExceptionServices;
using App.NativeLayouts;

public sealed partial class NativeReferenceHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeReferenceHandle(void* p)
    {
        this.pPtr = (YarrowBlock*)Module1.NewHolder(p);
    }

    /// <summary>
    /// The native reference held by this handle is pointed at ptr.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.arf* ptr)
    {
        NativeMethods.ResetReference(pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // This follows the same Destroy-versus-Release split as RemoveFacesHandle.
        if (disposing)
        {
            this.Destroy();
            return;
        }
        this.Release();
    }

    public void Dispose()
    {
        this.Dispose(true);
        // After Destroy, the finalizer must not run Release as well.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe YarrowBlock* pPtr;

    private unsafe void Destroy()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void Release()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
