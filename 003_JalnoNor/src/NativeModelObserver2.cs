using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native class NativeModelObserver2.
/// </summary>
public sealed partial class NativeModelObserver2 : System.IDisposable {
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeModelObserver2(void* p)
    {
        this.pPtr = (App.NativeLayouts.OnyxSlot*)Module1.NewHolder(p);
    }

    
    /// <summary>
    /// The native type holder.
    /// </summary>
    unsafe global::App.NativeLayouts.OnyxSlot* pPtr;
    
    /// <summary>
    /// Resets the instance and assigns a new reference to the pointer.
    /// </summary>
    public unsafe void reset(global::ManagedUI.Interop.NativeObserver3* ptr) {
        global::NativeFunctions.ResetObserverSlot(this.pPtr, ptr);
        GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Implements Dispose check.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
    protected void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool A_0) {
        if (A_0) {
            this.DisposeNative();
        }
        else {
            this.FinalizeNative();
        }
    }
    
    /// <summary>
    /// Disposes the object and all the core fields.
    /// </summary>
    public void Dispose() {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DisposeNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
