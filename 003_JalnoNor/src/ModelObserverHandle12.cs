using System;
using System.Runtime.InteropServices;

/// <summary>
/// Owning handle for the native model observer.
/// </summary>
public sealed partial class ModelObserverHandle12 : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe ModelObserverHandle12(void* p)
    {
        this.pPtr = (App.NativeLayouts.VelvetSlot*)Module1.NewHolder(p);
    }

    #region Fields

    /// <summary>
    /// Native slot that stores the observed model; reset replaces its contents.
    /// </summary>
    private unsafe App.NativeLayouts.VelvetSlot* pPtr;

    #endregion // Fields

    #region Methods

    /// <summary>
    /// Replaces the observed native model.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.NativeModel2* ptr)
    {
        // Passes the new model pointer to the native slot; the old observed model is handled on
        // the native side.
        Module1.nms(pPtr, ptr);
        GC.KeepAlive(this);
    }

    #endregion // Methods

    #region Methods Used By Dispose Pattern

    /// <summary>
    /// Releases the handle.
    /// </summary>
    /// <param name="is_disposing">True when called from Dispose, false when finalizing.</param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool is_disposing)
    {
        // Explicit disposal and finalization take separate native release paths.
        if (is_disposing)
        {
            tex();
        }
        else
        {
            try
            {
                tew();
            }
            finally
            {
            }
        }
    }

    /// <summary>
    /// Public implementation of Dispose pattern callable by consumers.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        // Finalization is suppressed only after the native release has completed.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    #endregion // Methods Used By Dispose Pattern

    private unsafe void tex()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void tew()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
