/*
 * Owns a native holder whose first slot stores a solids feature manager pointer.
 * NativeViewModelBase2 reads the pointer through GetNativeModel, resets it during teardown and
 * frees the holder through Dispose.
 */
using App.NativeLayouts;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeSolidFeatureManagerHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeSolidFeatureManagerHandle(void* p)
    {
        this.pPtr = (ThistleRecord*)Module1.NewHolder(p);
    }

    private unsafe ThistleRecord* pPtr;

    public unsafe ISolidsModifySolidFeatureManager* GetNativeModel()
    {
        // The first slot is read as a 64-bit value and converted to the manager pointer.
        ISolidsModifySolidFeatureManager* ptr = (ISolidsModifySolidFeatureManager*)*(long*)this.pPtr;
        GC.KeepAlive(this);
        return ptr;
    }

    [SpecialName]
    public unsafe ISolidsModifySolidFeatureManager* op_MemberSelection()
    {
        // Returns the same pointer as GetNativeModel.
        ISolidsModifySolidFeatureManager* ptr = (ISolidsModifySolidFeatureManager*)*(long*)this.pPtr;
        GC.KeepAlive(this);
        return ptr;
    }

    public unsafe void reset()
    {
        NativeModule.ResetSolidFeatureManagerPointer(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        // True frees through DestroyPointer and false through FinalizePointer; both pass the field
        // by reference to FreeHolder.
        if (A_0)
        {
            this.DestroyPointer();
        }
        else
        {
            this.FinalizePointer();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyPointer()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizePointer()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
