using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Native class NativeModel.
/// </summary>
public sealed partial class NativeModel : System.IDisposable {
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeModel(void* p)
    {
        this.pPtr = (App.NativeLayouts.NativeModelHandleLayout*)Module1.NewHolder(p);
    }

    
    /// <summary>
    /// The native type holder.
    /// </summary>
    unsafe global::App.NativeLayouts.NativeModelHandleLayout* pPtr;
    
    /// <summary>
    /// Provides the automatic translation of the address.
    /// </summary>
    public unsafe global::ISolidsCircularPatternManager* GetNativeModel() {
        long* tempAddress = ((long*)(((void*)(this.pPtr))));
        global::ISolidsCircularPatternManager* tempValue = *((global::ISolidsCircularPatternManager**)(tempAddress));
        // Shuts down the GC from disposing of this object!;
        GC.KeepAlive(this);
        // Return associated address.
        return tempValue;
    }
    
    /// <summary>
    /// Implements support for the -> operator on the native object.
    /// </summary>
    [SpecialName]
    public unsafe global::ISolidsCircularPatternManager* op_MemberSelection() {
        long* tempAddress = ((long*)(((void*)(this.pPtr))));
        try {
            // Return associated address.
            return *((global::ISolidsCircularPatternManager**)(tempAddress));
        }
        finally {
            // Shuts down the GC from disposing of this object!;
            GC.KeepAlive(this);
        }
    }
    
    /// <summary>
    /// Resets the instance.
    /// </summary>
    public unsafe void reset() {
        global::NativeFunctions.ResetModelHandle(this.pPtr);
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
