/*
 * Managed owner of a native holder built around a pointer; NativeModelViewModel4 keeps one as its
 * model observer. It exposes no accessor for the stored pointer. reset hands the holder to
 * Solids_Manager_IObservableColorMethodEvents__Delete, and Dispose frees it through
 * Module1.FreeHolder on either path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class NativeModelObserver3 : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeModelObserver3(void* p)
    {
        this.pPtr = (NativeLayouts.NativeQuirk*)Module1.NewHolder(p);
    }

    #region Constructor(s)
    #endregion // Constructor(s)

    #region raw Dispose Glue
    public unsafe void reset()
    {
        NativeMethods.Solids_Manager_IObservableColorMethodEvents__Delete((NativeLayouts.NativeQuirk*)(pPtr));
        GC.KeepAlive(this);
    }

    unsafe NativeLayouts.NativeQuirk* pPtr;
    #endregion

    #region Methods

    /// <summary>
    /// Both branches free the holder the same way; the flag only picks which helper runs.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        if (bDisposing)
        {
            Dispose_Release_Glue();
        }
        else
        {
            Dispose_Finalize_Glue();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion // Methods

    /// <summary>
    /// pPtr goes by reference so that FreeHolder can update the field.
    /// </summary>
    private unsafe void Dispose_Release_Glue()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void Dispose_Finalize_Glue()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
