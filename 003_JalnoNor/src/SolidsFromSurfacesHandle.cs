/*
 * Owns a native holder that Module1.NewHolder creates around a pointer to an
 * ISolidsFromSurfacesManager. Both get and op_MemberSelection read the holder's first slot as that
 * manager pointer, and reset and disposal go through Module1 helpers.
 */
using App.NativeLayouts;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SolidsFromSurfacesHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe SolidsFromSurfacesHandle(void* p)
    {
        this.pPtr = (DuskRecord*)Module1.NewHolder(p);
    }

    private unsafe DuskRecord* pPtr;

    public unsafe ISolidsFromSurfacesManager* @get()
    {
        // Treats the holder as a pointer to a pointer and dereferences it, returning the manager
        // pointer stored in its first slot.
        ISolidsFromSurfacesManager* result = *(ISolidsFromSurfacesManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe ISolidsFromSurfacesManager* op_MemberSelection()
    {
        ISolidsFromSurfacesManager* result = *(ISolidsFromSurfacesManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // Resets the held manager through Module1; later reads return whatever the holder then
        // contains.
        Module1.ResetSolidsFromSurfaces(pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Both branches free the holder through FreeHolder, passing the field by reference.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            Destroy();
        }
        else
        {
            FinalizeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void Destroy()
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
