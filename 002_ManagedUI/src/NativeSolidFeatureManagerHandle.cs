/*
 * Owns a pointer to a native holder for the solid-feature manager; ModelViewModelBase keeps one as
 * m_spNativeModel and reads it through RawNativeModel. GetModel and op_MemberSelection both return
 * the interface pointer stored in the holder's first slot, and reset forwards the holder to
 * Module1.ResetSolidFeatureManager. The explicit Dispose and the finalizer each free the holder
 * through Module1.FreeHolder.
 */
using System;
using System.Runtime.InteropServices;

using ManagedUI.Interop;
using JalnoNor.ViewModels;


public sealed unsafe partial class NativeSolidFeatureManagerHandle : System.IDisposable {
    
    private NativeLayouts.NativeCinder* pPtr;
    
    public ISolidsModifySolidFeatureManager* GetModel() {
        ISolidsModifySolidFeatureManager* __return_value;
        // Dereferences pPtr as a pointer to an interface pointer; the holder must still be live.
        __return_value = *((ISolidsModifySolidFeatureManager **)(this.pPtr));
        GC.KeepAlive(this);
        return __return_value;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public ISolidsModifySolidFeatureManager* op_MemberSelection() {
        ISolidsModifySolidFeatureManager* __return_value;
        __return_value = *((ISolidsModifySolidFeatureManager **)(this.pPtr));
        GC.KeepAlive(this);
        return __return_value;
    }
    
    public void reset() {
        // Passes the holder pointer itself, not the model pointer.
        Module1.ResetSolidFeatureManager(this.pPtr);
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
    
    ~NativeSolidFeatureManagerHandle() {
        Dispose(false);
    }
    
    /// <summary>
    /// Dispose
    /// </summary>
    public void Dispose() {
        Dispose(true);
        // After an explicit Dispose the finalizer is suppressed, so the holder is freed through
        // the disposing path only.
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
