/*
 * Owns a pointer to a native holder for a fillets model observer. reset forwards the holder to
 * Module1.ResetFilletsObserver. The explicit Dispose and the finalizer both free the holder
 * through Module1.FreeHolder, with SuppressFinalize preventing the finalizer from running after
 * explicit disposal.
 */
using System;
using System.Runtime.InteropServices;

using ManagedUI.Interop;
using JalnoNor.ViewModels;


public sealed unsafe partial class NativeFilletsModelObserverHandle : System.IDisposable {
    
    private NativeLayouts.NativeBlock16_16* pPtr;
    
    public void reset() {
        Module1.ResetFilletsObserver(this.pPtr);
        GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Dispose
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            this.OnDispose();
        }
        else {
            this.OnFinalize();
        }
    }
    
    ~NativeFilletsModelObserverHandle() {
        Dispose(false);
    }
    
    /// <summary>
    /// Dispose
    /// </summary>
    public void Dispose() {
        Dispose(true);
        // Suppresses finalization so FreeHolder is not reached again through the finalizer path.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Passes the field by ref so FreeHolder can update this.pPtr.
    /// </summary>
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
