public sealed partial class ManualPatternManagerHandle : System.IDisposable {
    /// <summary>
    /// Holder address; GetNativeManager reads the manager pointer stored at this address.
    /// </summary>
    private unsafe NativeLayouts.NativeFalcon* pPtr;
    
    /// <summary>
    /// Reads the pointer-sized value at the holder's address anew on each call; KeepAlive keeps the
    /// handle reachable until the read completes.
    /// </summary>
    public unsafe global::ISolidsManualPatternManager* GetNativeManager() {
        global::ISolidsManualPatternManager* RetVal = *((global::ISolidsManualPatternManager**)(this.pPtr));
        System.GC.KeepAlive(this);
        return RetVal;
    }
    
    /// <summary>
    /// Same read as GetNativeManager, under the special name for the -&gt; member-selection
    /// operator.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    public unsafe global::ISolidsManualPatternManager* op_MemberSelection() {
        global::ISolidsManualPatternManager* RetVal = *((global::ISolidsManualPatternManager**)(this.pPtr));
        System.GC.KeepAlive(this);
        return RetVal;
    }
    
    /// <summary>
    /// Passes the holder pointer to NativeModule.ResetManualPatternManager.
    /// </summary>
    public unsafe void reset() {
        global::NativeModule.ResetManualPatternManager(this.pPtr);
        System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Both branches free the same holder: true goes through OnDispose, false through
    /// OnProcessExit.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
        if ((A_0 == true)) {
            this.OnDispose();
        }
        else {
            this.OnProcessExit();
        }
    }
    
    public void Dispose() {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }

    /// <summary>
    /// The field is passed by reference, so FreeHolder can write back to pPtr.
    /// </summary>
    private unsafe void OnDispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void OnProcessExit()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
public sealed partial class ModelObserverHandle10 : System.IDisposable {
    /// <summary>
    /// Holder for the native model observer; it offers only reset and disposal, with no pointer
    /// accessor.
    /// </summary>
    private unsafe NativeLayouts.NativeBlock16_14* pPtr;

    public unsafe void reset() {
        global::NativeModule.ResetModelObserver(this.pPtr);
        System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Same dispatch as ManualPatternManagerHandle: both paths end in FreeHolder on pPtr.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
        if ((A_0 == true)) {
            this.OnDispose();
        }
        else {
            this.OnProcessExit();
        }
    }

    public void Dispose() {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }

    private unsafe void OnDispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void OnProcessExit()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
