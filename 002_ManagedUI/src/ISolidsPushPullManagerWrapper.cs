/*
 * Wraps two native objects in disposable managed handles. Each constructor passes the raw pointer
 * to Module1.NewHolder and keeps the returned holder in pPtr, and every later call works through
 * that holder. SolidsPushPullManagerHandle also reads the manager pointer back out of the holder's
 * first slot. Both types hand the holder to a NativeMethods reset routine. Dispose and the
 * finalizer both end in Module1.FreeHolder. Dispose also suppresses finalization, so for a
 * disposed handle the finalizer path never runs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SolidsPushPullManagerHandle : System.IDisposable {
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe SolidsPushPullManagerHandle(void* p)
    {
        this.pPtr = (NativeLayouts.NativeDelta*)Module1.NewHolder(p);
    }

    
    /// <summary>
    /// Holder returned by Module1.NewHolder. It is read by casting it to a pointer to an
    /// ISolidsPushPullManager pointer, so its first slot must hold the manager.
    /// </summary>
    private unsafe global::NativeLayouts.NativeDelta* pPtr;
    
    public unsafe global::ISolidsPushPullManager* GetNativeModel() {
        global::ISolidsPushPullManager* ret = *((global::ISolidsPushPullManager**)(this.pPtr));
        // KeepAlive after the read keeps this handle reachable until the pointer has been copied
        // out. Without it, the finalizer could free the holder while the read is in progress.
        System.GC.KeepAlive(this);
        return ret;
    }
    
    /// <summary>
    /// Returns the same pointer as GetNativeModel, read the same way. SpecialName flags the method
    /// as an operator to tools and languages that look for it.
    /// </summary>
    [SpecialName()]
    public unsafe global::ISolidsPushPullManager* op_MemberSelection() {
        global::ISolidsPushPullManager* ret = *((global::ISolidsPushPullManager**)(this.pPtr));
        System.GC.KeepAlive(this);
        return ret;
    }
    
    public unsafe void reset() {
        // Passes the holder itself, not the manager pointer read from it, to
        // NativeMethods.ResetPushPullManager.
        NativeMethods.ResetPushPullManager(this.pPtr);
        System.GC.KeepAlive(this);
    }
    
    [HandleProcessCorruptedStateExceptions()]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
        if (A_0) {
            this.dispose();
        }
        else {
            this.finalize();
        }
    }
    
    public void Dispose() {
        this.Dispose(true);
        // SuppressFinalize after Dispose(true) stops the finalizer from later calling FreeHolder
        // on the same field a second time.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
    
    ~SolidsPushPullManagerHandle() {
        this.Dispose(false);
    }

    private unsafe void dispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void finalize()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class PushPullObserverHandle : System.IDisposable {
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe PushPullObserverHandle(void* p)
    {
        this.pPtr = (NativeLayouts.NativeBlock16_19*)Module1.NewHolder(p);
    }

    
    private unsafe global::NativeLayouts.NativeBlock16_19* pPtr;
    
    public unsafe void reset() {
        // Passes the holder to NativeMethods.ResetPushPullObserver. This type offers no accessor
        // for the pointer it holds.
        NativeMethods.ResetPushPullObserver(this.pPtr);
        System.GC.KeepAlive(this);
    }
    
    [HandleProcessCorruptedStateExceptions()]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
        if (A_0) {
            this.dispose();
        }
        else {
            this.finalize();
        }
    }
    
    public void Dispose() {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
    
    ~PushPullObserverHandle() {
        this.Dispose(false);
    }

    private unsafe void dispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void finalize()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
