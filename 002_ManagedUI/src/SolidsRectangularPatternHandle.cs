/*
 * Owns a native block pointer whose first pointer-sized slot holds the rectangular pattern manager
 * pointer. GetNativeModel and op_MemberSelection both read that slot and return the same value.
 * reset forwards the block to Module1.ResetPatternManager, and Dispose frees it through
 * Module1.FreeHolder by reference on either disposal path.
 */
using System;
using System.Runtime.ExceptionServices;

public sealed partial class SolidsRectangularPatternHandle : IDisposable
{
    private unsafe NativeLayouts.NativeEmber* pPtr;

    public unsafe ISolidsRectangularPatternManager* GetNativeModel()
    {
        // Reads the block as a pointer to a pointer, so pPtr must point to a live block when this
        // is called. KeepAlive holds the handle reachable until the read is done.
        ISolidsRectangularPatternManager* result = *(ISolidsRectangularPatternManager**) this.pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe ISolidsRectangularPatternManager* op_MemberSelection()
    {
        ISolidsRectangularPatternManager* result = *(ISolidsRectangularPatternManager**) this.pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // The block pointer is passed by value, so the field itself stays unchanged.
        Module1.ResetPatternManager(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.DestroyNative();
        }
        else
        {
            this.FinalizeNative();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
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
