/*
 * Two sealed handles wrap raw pointers to native holders. NativeModelHandle9 reads the native
 * model pointer stored at the start of its holder. Both handles reset their holder through native
 * calls and release it with Module1.FreeHolder on both Dispose paths. Public Dispose suppresses
 * finalization after releasing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

public sealed partial class NativeModelHandle9 : IDisposable
{
    private unsafe NativeLayouts.NativeUmbra* pPtr;

    public unsafe IWireframeModifyAtIntersectionManager* GetNativeModel()
    {
        // Treats the holder as a pointer to a pointer: its first pointer-sized slot holds the
        // model pointer, so pPtr must refer to a live holder.
        IWireframeModifyAtIntersectionManager* result = *(IWireframeModifyAtIntersectionManager**)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe IWireframeModifyAtIntersectionManager* op_MemberSelection()
    {
        // Performs the same read as GetNativeModel, under the special member-selection name.
        IWireframeModifyAtIntersectionManager* result = *(IWireframeModifyAtIntersectionManager**)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetNativeModel(this.pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Both branches end in FreeHolder; only the disposing branch returns early.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyOnDispose();
            return;
        }
        DestroyOnFinalize();
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyOnDispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void DestroyOnFinalize()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class NativeModelObserverHandle6 : IDisposable
{
    private unsafe NativeLayouts.NativeBlock16_36* pPtr;

    public unsafe void reset()
    {
        NativeMethods.ResetModelObserver(this.pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Mirrors NativeModelHandle9.Dispose(bool), for the observer holder.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyOnDispose();
            return;
        }
        DestroyOnFinalize();
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DestroyOnDispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void DestroyOnFinalize()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
