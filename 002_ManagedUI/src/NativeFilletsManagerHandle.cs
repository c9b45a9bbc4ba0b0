/*
 * Owns a pointer to a native holder for a fillets manager and exposes the interface pointer stored
 * in the holder's first slot. GetModel and op_MemberSelection both read that slot, and reset
 * forwards the holder to Module1.ResetFilletsManager. The explicit Dispose and the finalizer each
 * free the holder through Module1.FreeHolder. SuppressFinalize stops the finalizer from running
 * after an explicit call.
 */
using System;
using System.Runtime.InteropServices;

using ManagedUI.Interop;
using JalnoNor.ViewModels;


public sealed unsafe partial class NativeFilletsManagerHandle : System.IDisposable {
    
    private NativeLayouts.NativeGlacier* pPtr;
    
    public ISolidsModifySolidFilletsManager* GetModel() {
        ISolidsModifySolidFilletsManager* __return_value;
        // Treats pPtr as a pointer to an interface pointer and dereferences it, so pPtr must still
        // point to a live holder.
        __return_value = *((ISolidsModifySolidFilletsManager **)(this.pPtr));
        GC.KeepAlive(this);
        return __return_value;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public ISolidsModifySolidFilletsManager* op_MemberSelection() {
        ISolidsModifySolidFilletsManager* __return_value;
        __return_value = *((ISolidsModifySolidFilletsManager **)(this.pPtr));
        GC.KeepAlive(this);
        return __return_value;
    }
    
    public void reset() {
        // Passes the holder pointer itself, not the model pointer read by GetModel.
        Module1.ResetFilletsManager(this.pPtr);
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
    
    ~NativeFilletsManagerHandle() {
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
