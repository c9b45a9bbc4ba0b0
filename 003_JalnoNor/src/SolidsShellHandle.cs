/*
 * Owns a native holder, allocated from a raw pointer, whose first slot holds a shell manager
 * pointer. Both accessors read that slot, reset passes the holder to a native reset, and Dispose
 * or the finalizer frees the holder by reference. GC.KeepAlive keeps the finalizer from freeing
 * the holder while a call is still using it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using App.NativeLayouts;

public sealed partial class SolidsShellHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe SolidsShellHandle(void* p)
    {
        this.pPtr = (DuskCell*)Module1.NewHolder(p);
    }

    private unsafe DuskCell* pPtr;

    ~SolidsShellHandle()
    {
        Dispose(false);
    }

    public unsafe ISolidsShellManager* GetShellManager()
    {
        // Dereferences the holder as a pointer to a manager pointer and returns the manager
        // pointer stored in its first slot.
        ISolidsShellManager* manager = *(ISolidsShellManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    [SpecialName]
    public unsafe ISolidsShellManager* op_MemberSelection()
    {
        ISolidsShellManager* manager = *(ISolidsShellManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    public unsafe void reset()
    {
        // The holder itself is passed to the native function, not the manager pointer read from
        // it.
        NativeFunctions.ResetSolidsShellManager(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void OnDispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void OnFinalize()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
