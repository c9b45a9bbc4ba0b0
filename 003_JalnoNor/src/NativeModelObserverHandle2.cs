using System;
using App.NativeLayouts;
using ManagedUI.Interop;

public sealed unsafe partial class NativeModelObserverHandle2 : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeModelObserverHandle2(void* p)
    {
        this.pPtr = (GraniteChunk*)Module1.NewHolder(p);
    }

    /// <summary>
    /// Native storage for the model observer, released through uxv or uxu.
    /// </summary>
    private GraniteChunk* pPtr;

    /// <summary>
    /// Points the observer at the given native model through Module1.qrb.
    /// </summary>
    public void reset(NativeModelHandleLayout* ptr)
    {
        Module1.qrb(pPtr, ptr);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            uxv();
        }
        else
        {
            uxu();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private unsafe void uxv()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void uxu()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
