using System;
using App.NativeLayouts;

public sealed unsafe partial class NativeSolidsSweepManagerHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeSolidsSweepManagerHandle(void* p)
    {
        this.pPtr = (IronCell*)Module1.NewHolder(p);
    }

    private IronCell* pPtr;

    /// <summary>
    /// pPtr holds a pointer to the manager pointer; the first pointer-sized field is read as the
    /// model.
    /// </summary>
    public ISolidsSweepClassicManager* GetModelPointer()
    {
        return *(ISolidsSweepClassicManager**)pPtr;
    }

    /// <summary>
    /// Returns the same pointer as GetModelPointer.
    /// </summary>
    public ISolidsSweepClassicManager* op_MemberSelection()
    {
        return *(ISolidsSweepClassicManager**)pPtr;
    }

    /// <summary>
    /// Releases the held native model through Module1.qqn while the handle itself stays usable.
    /// </summary>
    public void reset()
    {
        Module1.qqn(pPtr);
    }

    /// <summary>
    /// The disposing and finalizer paths use separate release routines, uxt and uxs.
    /// </summary>
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            uxt();
        }
        else
        {
            uxs();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private unsafe void uxt()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void uxs()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
