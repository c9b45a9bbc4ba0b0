/*
 * Wraps a native holder for a remove-faces manager. The constructor allocates the holder, the two
 * accessors read the manager pointer back out, reset hands the holder to native code, and either
 * dispose path frees it.
 */
using System;
using System.Runtime.ExceptionServices;
using App.NativeLayouts;

public sealed partial class RemoveFacesHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe RemoveFacesHandle(void* p)
    {
        this.pPtr = (AlderRecord*)Module1.NewHolder(p);
    }

    public unsafe ISolidsRemoveFacesManager* GetPointer()
    {
        // GetPointer and op_MemberSelection are identical: both dereference the holder's first
        // slot, returning the pointer given to the constructor unless native code has changed that
        // slot since.
        ISolidsRemoveFacesManager* result = *(ISolidsRemoveFacesManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe ISolidsRemoveFacesManager* op_MemberSelection()
    {
        ISolidsRemoveFacesManager* result = *(ISolidsRemoveFacesManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetRemoveFacesManager(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // Destroy and Release both call FreeHolder(ref pPtr), so either flag gives the same
        // result.
        if (disposing)
        {
            this.Destroy();
            return;
        }
        this.Release();
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe AlderRecord* pPtr;

    private unsafe void Destroy()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void Release()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
