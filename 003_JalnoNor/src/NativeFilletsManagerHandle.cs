using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>
/// Encapsulates APIs required to interact with the native CPP instance.
/// </summary>
public sealed partial class NativeFilletsManagerHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeFilletsManagerHandle(void* p)
    {
        this.pPtr = (App.NativeLayouts.AmberCell*)Module1.NewHolder(p);
    }

    unsafe private App.NativeLayouts.AmberCell* pPtr;

    unsafe public ISolidsRemoveSolidFilletsManager* GetHandle()
    {
        // pPtr points at a slot holding the manager pointer; this reads the manager pointer from
        // that slot.
        ISolidsRemoveSolidFilletsManager* returntmp = *(ISolidsRemoveSolidFilletsManager**)this.pPtr;
        GC.KeepAlive(this);
        return returntmp;
    }

    [SpecialName]
    public unsafe ISolidsRemoveSolidFilletsManager* op_MemberSelection()
    {
        ISolidsRemoveSolidFilletsManager* returntmp = *(ISolidsRemoveSolidFilletsManager**)this.pPtr;
        GC.KeepAlive(this);
        return returntmp;
    }

    unsafe public void reset()
    {
        // Releases the native manager through the native module; GetHandle results become invalid
        // afterwards.
        NativeModule.ResetFilletsManager(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean bDisposing)
    {
        if (bDisposing)
            Dispose_ReleaseManagedResources();
        else
        {
            Dispose_ReleaseUnmanagedResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void Dispose_ReleaseManagedResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void Dispose_ReleaseUnmanagedResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
