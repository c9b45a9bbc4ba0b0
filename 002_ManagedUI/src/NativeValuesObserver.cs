/*
 * Managed owner of a native holder whose first slot holds a NativeValueItem pointer;
 * EditableColorMethodValue keeps one for standard values and one for recent values.
 * op_MemberSelection returns the stored pointer so handlers can be removed. reset passes the
 * holder to ViewModel_IObservableModelEvents__Delete, and Dispose frees it through
 * Module1.FreeHolder.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class NativeValuesObserver : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeValuesObserver(void* p)
    {
        this.pPtr = (NativeLayouts.NativeUnion*)Module1.NewHolder(p);
    }

    #region Constructor(s)
    #endregion // Constructor(s)

    #region raw Dispose Glue
    public unsafe void reset()
    {
        NativeMethods.ViewModel_IObservableModelEvents__Delete((NativeLayouts.NativeUnion*)(pPtr));
        GC.KeepAlive(this);
    }

    public unsafe NativeValueItem* op_MemberSelection()
    {
        // Reads the holder's first slot; EditableColorMethodValue.Cleanup calls this before reset,
        // while the holder is still intact.
        NativeValueItem* item = *(NativeValueItem**)pPtr;
        GC.KeepAlive(this);
        return item;
    }

    unsafe NativeLayouts.NativeUnion* pPtr;
    #endregion

    #region Methods

    /// <summary>
    /// The release and finalize paths free the holder the same way.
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
