/*
 * Owns a native holder whose first eight bytes store the ISolidsSweepManager pointer. GetModel and
 * op_MemberSelection both read that slot, reset forwards to NativeModule.ResetSolidsSweepManager,
 * and Dispose frees the holder through Module1.FreeHolder.
 */
using System;
using System.Runtime.CompilerServices;
using NativeLayouts;

public sealed partial class SolidsSweepManagerHandle : IDisposable
{
    private unsafe NativePebble* pPtr;

    public unsafe ISolidsSweepManager* GetModel()
    {
        // Reads the first slot as a 64-bit value and reinterprets it as the model pointer, so pPtr
        // must point to live holder memory when this runs.
        long obj = *(long*)pPtr;
        GC.KeepAlive(this);
        return (ISolidsSweepManager*)obj;
    }

    [SpecialName]
    public unsafe ISolidsSweepManager* op_MemberSelection()
    {
        // Same read as GetModel, exposed under the member-selection name so callers can reach the
        // model directly from the handle.
        long obj = *(long*)pPtr;
        GC.KeepAlive(this);
        return (ISolidsSweepManager*)obj;
    }

    public unsafe void reset()
    {
        NativeModule.ResetSolidsSweepManager(pPtr);
        GC.KeepAlive(this);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The managed path returns here, so FinalizeHandle runs only when disposing is false.
            DestroyHandle();
            return;
        }
        FinalizeHandle();
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyHandle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeHandle()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
