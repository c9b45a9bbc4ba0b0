public sealed partial class NativeObserverPointer: System.IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeObserverPointer(void* p)
    {
        this.pPtr = (App.NativeLayouts.SlateSlot*)Module1.NewHolder(p);
    }

    #region Fields
    /// <summary>
    /// Native slot holding the observer pointer; reset replaces its contents with the given
    /// pointer.
    /// </summary>
    private unsafe App.NativeLayouts.SlateSlot* pPtr;
    #endregion
    #region Methods and Operators
    public unsafe void reset(ManagedUI.Interop.vw* ptr)
    {
        global::Module1.nec(this.pPtr, ptr);
        System.GC.KeepAlive(this);
    }
    /// <summary>
    /// True means a call from Dispose(); false means a call from the finalizer path.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            this.szn();
        }
        else
        {
            this.szm();
        }
    }
    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
    #endregion

    private unsafe void szn()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void szm()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
