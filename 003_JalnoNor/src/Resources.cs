using App.NativeLayouts;
using ManagedUI.Interop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

//! Opaque pointer to block of memory on unmanaged heap
public sealed unsafe partial class NativeModelReference: IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeModelReference(void* p)
    {
        this.pPtr = (NativePointerState*)Module1.NewHolder(p);
    }

    private NativePointerState* pPtr;

    //! Dereference the pointer
    public ISolidsBooleanManager* GetModel()
    {
        // The first 8 bytes of the block are read as the model address, so this code assumes
        // 64-bit pointers.
        long res = *(long*)pPtr;
        GC.KeepAlive(this);
        return (ISolidsBooleanManager*)res;
    }

    //! C++ operator->, similar to dereference.
    [System.Runtime.CompilerServices.SpecialName]
    public ISolidsBooleanManager* op_MemberSelection()
    {
        long res = *(long*)pPtr;
        GC.KeepAlive(this);
        return (ISolidsBooleanManager*)res;
    }

    //! Clear the pointer and free the memory it references
    public void reset()
    {
        // After reset, pointers returned earlier by GetModel or op_MemberSelection must no longer
        // be used.
        Module1.mho(pPtr);
        GC.KeepAlive(this);
    }

    //! Called by the Dispose() method to perform cleanup.
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            // Disposing runs full destruction; the finalizer path runs only the implementation
            // part, without touching other managed objects.
            destroy_();
        }
        else
        {
            destroyImpl_();
        }
    }

    //! Dispose of the model
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void destroy_()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void destroyImpl_()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

//! Opaque pointer to block of memory on unmanaged heap
public sealed unsafe partial class NativeTargetBinding: IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeTargetBinding(void* p)
    {
        this.pPtr = (JuniperSlot*)Module1.NewHolder(p);
    }

    private JuniperSlot* pPtr;

    //! Clear the pointer and free the memory it references
    public void reset(ManagedUI.Interop.NativeTarget* ptr)
    {
        // The new target pointer is handed over to the native slot, which replaces the binding it
        // held before.
        Module1.mic(pPtr, ptr);
        GC.KeepAlive(this);
    }

    //! Called by the Dispose() method to perform cleanup.
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            destroy_();
        }
        else
        {
            destroyImpl_();
        }
    }

    //! Dispose of the model
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void destroy_()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void destroyImpl_()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
