using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Owning handle for the native SolidsExtrudeManager model.
/// </summary>
public sealed partial class SolidsExtrudeManagerHandle : IDisposable
{
    #region Fields

    /// <summary>
    /// Points at native storage that holds the model pointer; GetNativeModel reads through it, so
    /// it must stay valid until reset or disposal.
    /// </summary>
    private unsafe App.NativeLayouts.NativeExtrudeManager* pPtr;

    #endregion // Fields

    #region Methods

    /// <summary>
    /// Gets the native model pointer held by the handle.
    /// </summary>
    public unsafe ISolidsExtrudeManager* GetNativeModel()
    {
        // Dereferences the stored slot to get the current model pointer; pPtr itself must not be
        // null here.
        ISolidsExtrudeManager* r_model = *(ISolidsExtrudeManager**)pPtr;
        // Keeps the handle reachable until the pointer has been read, so the finalizer cannot
        // release the native slot mid-call.
        GC.KeepAlive(this);
        return r_model;
    }

    /// <summary>
    /// Member access to the native model pointer.
    /// </summary>
    [SpecialName]
    public unsafe ISolidsExtrudeManager* op_MemberSelection()
    {
        // Same read as GetNativeModel, exposed under the operator name used for member access on
        // the handle.
        ISolidsExtrudeManager* r_model = *(ISolidsExtrudeManager**)pPtr;
        GC.KeepAlive(this);
        return r_model;
    }

    /// <summary>
    /// Releases the native model held by the handle.
    /// </summary>
    public unsafe void reset()
    {
        // The native model is released through the slot; the pointer read afterwards is whatever
        // the native side left there.
        Module1.nmc(pPtr);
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
            tev();
        }
        else
        {
            try
            {
                teu();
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
        // Finalization is suppressed only after the native release in Dispose(true) has completed.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    #endregion // Methods Used By Dispose Pattern
}
