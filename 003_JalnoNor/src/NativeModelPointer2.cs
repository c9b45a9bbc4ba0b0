public sealed partial class NativeModelPointer2: System.IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeModelPointer2(void* p)
    {
        this.pPtr = (App.NativeLayouts.vu*)Module1.NewHolder(p);
    }

    #region Fields
    /// <summary>
    /// Points at the native holder, whose first slot is read as the manager pointer.
    /// </summary>
    private unsafe App.NativeLayouts.vu* pPtr;
    #endregion
    #region Methods and Operators
    public unsafe ISolidsDraftToExtrudeManager* GetNativeModel()
    {
        // Reads the slot on each call instead of caching it, so the next call sees any change made
        // to the holder.
        ISolidsDraftToExtrudeManager* nativeModel = *((ISolidsDraftToExtrudeManager**)this.pPtr);
        System.GC.KeepAlive(this);
        return nativeModel;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe ISolidsDraftToExtrudeManager* op_MemberSelection()
    {
        // Returns the same pointer as GetNativeModel.
        ISolidsDraftToExtrudeManager* nativeModel = *((ISolidsDraftToExtrudeManager**)this.pPtr);
        System.GC.KeepAlive(this);
        return nativeModel;
    }
    public unsafe void reset()
    {
        global::Module1.ndo(this.pPtr);
        System.GC.KeepAlive(this);
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
    {
        // Both the disposing and finalizer paths free the holder; the flag only chooses which
        // private helper runs.
        if (A_0)
        {
            this.szl();
        }
        else
        {
            this.szk();
        }
    }
    public void Dispose()
    {
        // Suppressing finalization after the explicit free keeps any finalizer from passing the
        // holder to FreeHolder again.
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
    #endregion

    private unsafe void szl()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void szk()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
