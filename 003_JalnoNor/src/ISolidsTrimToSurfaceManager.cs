/*
 * Wraps two raw native pointers in disposable handle objects, each of which allocates a holder
 * through Module1.NewHolder and releases it through Module1.FreeHolder.
 * SolidsTrimToSurfaceManagerHandle can read the wrapped manager pointer back out of the holder and
 * can reset it. ModelObserverHandle6 only offers a reset that hands a sink pointer to its holder.
 * In both classes, both Dispose paths end in the same FreeHolder call.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public unsafe sealed partial class SolidsTrimToSurfaceManagerHandle : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe SolidsTrimToSurfaceManagerHandle(void* p)
    {
        // pPtr points at the new holder, not at p itself; GetNativeModel later reads p back out of
        // the holder's first slot.
        this.pPtr = (App.NativeLayouts.MapleCell*)Module1.NewHolder(p);
    }

    private App.NativeLayouts.MapleCell* pPtr;

    public ISolidsTrimToSurfaceManager* GetNativeModel()
    {
        // Dereferences the holder's first slot to get the manager pointer, so pPtr must still
        // refer to the holder created in the constructor.
        ISolidsTrimToSurfaceManager* result = *(ISolidsTrimToSurfaceManager**)pPtr;
        // Keeps the handle reachable until the read through pPtr has finished.
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Returns the same pointer GetNativeModel returns, read the same way.
    /// </summary>
    public ISolidsTrimToSurfaceManager* op_MemberSelection()
    {
        ISolidsTrimToSurfaceManager* result = *(ISolidsTrimToSurfaceManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public void reset()
    {
        global::Module1.qwx(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            vbs();
        }
        else
        {
            vbr();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void vbs()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void vbr()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public unsafe sealed partial class ModelObserverHandle6 : IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe ModelObserverHandle6(void* p)
    {
        this.pPtr = (App.NativeLayouts.KestrelChunk*)Module1.NewHolder(p);
    }

    private App.NativeLayouts.KestrelChunk* pPtr;

    public void reset(ModelObserverSink* ptr)
    {
        // Hands the holder and the new sink pointer to Module1.qxl; a null ptr is passed on as it
        // is.
        global::Module1.qxl(pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            vbu();
        }
        else
        {
            vbt();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void vbu()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void vbt()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
