/*
 * Owns one native holder whose first slot stores a pointer to a NativeFindMethodFeatures item;
 * FeaturesFindMethodValueBase keeps two of these for its standard and recent values.
 * op_MemberSelection reads that slot, reset hands the holder to Module1.ResetNativeRampart, and
 * Module1.FreeHolder frees it on Dispose or, if Dispose never ran, in the finalizer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeValuesWrapper : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeValuesWrapper(void* p)
    {
        this.pPtr = (NativeLayouts.NativeRampart*)Module1.NewHolder(p);
    }

    unsafe NativeLayouts.NativeRampart* pPtr;

    /// <summary>
    /// KeepAlive stops the finalizer from freeing the holder while the slot is read.
    /// </summary>
    [SpecialName]
    public unsafe ManagedUI.Interop.NativeFindMethodFeatures* op_MemberSelection()
    {
        try
        {
            return *(ManagedUI.Interop.NativeFindMethodFeatures**)pPtr;
        }
        finally
        {
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// pPtr is passed by value, so the field keeps its address after the reset.
    /// </summary>
    public unsafe void reset()
    {
        try
        {
            Module1.ResetNativeRampart(pPtr);
        }
        finally
        {
            GC.KeepAlive(this);
        }
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyNative();
        }
        else
        {
            FinalizeNative();
        }
    }

    /// <summary>
    /// SuppressFinalize keeps the finalizer from freeing the holder a second time.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    ~NativeValuesWrapper()
    {
        Dispose(false);
    }

    private unsafe void DestroyNative()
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
