/*
 * Owns a pointer to a native holder for a solid-feature model observer; ModelViewModelBase keeps
 * one as m_spModelObserver. reset forwards the holder to Module1.ResetSolidFeatureObserver. The
 * explicit Dispose and the finalizer both free the holder through Module1.FreeHolder.
 */
using System;
using System.Runtime.InteropServices;

using ManagedUI.Interop;
using JalnoNor.ViewModels;


public sealed unsafe partial class NativeModelObserverHandle2 : System.IDisposable {
    
    private NativeLayouts.NativeBlock16_15* pPtr;
    
    public void reset() {
        Module1.ResetSolidFeatureObserver(this.pPtr);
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
    
    ~NativeModelObserverHandle2() {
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
