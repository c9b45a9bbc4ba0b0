/*
 * Owns a native block whose first pointer-sized slot holds an ISolidsSweepClassicManager pointer.
 * It hands that pointer out on request and frees the block through Module1.FreeHolder on disposal.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public sealed partial class SweepClassicManagerHandle : IDisposable
{
    private unsafe NativeLayouts.NativeOrchard* pPtr;

    public unsafe ISolidsSweepClassicManager* GetManager()
    {
        // Reads the block as a pointer to a manager pointer, so the result is whatever the first
        // slot currently holds.
        var retval = *(ISolidsSweepClassicManager**)pPtr;
        GC.KeepAlive(this);
        return retval;
    }

    /// <summary>
    /// Returns the same pointer as GetManager.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe ISolidsSweepClassicManager* op_MemberSelection()
    {
        var retval = *(ISolidsSweepClassicManager**)pPtr;
        GC.KeepAlive(this);
        return retval;
    }

    public unsafe void reset()
    {
        Module1.reset(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        if (disposing)
        {
            ReleasePointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    /// <summary>
    /// GC.SuppressFinalize follows Dispose(true), so the object is not queued for finalization
    /// after its block has been released.
    /// </summary>
    public void Dispose()
    {
        // dispose managed resources.
        Dispose(true);

        // Suppress finalization
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void ReleasePointer()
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
