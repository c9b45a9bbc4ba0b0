/*
 * Owns a native holder pointer for a model and hands out the manager pointer stored at its start,
 * freeing the holder through either Dispose or the finalizer.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Windows;
using System.Windows.Controls;
using ManagedUI.Interop;
using ManagedUI;
using JalnoNor.ViewModels;

public sealed partial class NativeModelHandle : IDisposable
{
    unsafe NativeLayouts.NativeModelStruct* pPtr;
    public unsafe ISolidsCircularPatternManager* get()
    {
        // Reads the first pointer-sized field of the holder as the manager pointer;
        // op_MemberSelection does the same read.
        ISolidsCircularPatternManager* retVal = *(ISolidsCircularPatternManager**)pPtr;
        // Keeps the handle reachable until the read is done, so the finalizer cannot free pPtr
        // mid-call.
        GC.KeepAlive(this); 
        return retVal;
    }
    public unsafe ISolidsCircularPatternManager* op_MemberSelection()
    {
        ISolidsCircularPatternManager* retVal = *(ISolidsCircularPatternManager**)pPtr;
        GC.KeepAlive(this); 
        return retVal;
    }
    public unsafe void reset()
    {
        NativeMethods.ReleaseModel(pPtr);
        GC.KeepAlive(this); 
    }

    ~NativeModelHandle()
    {
        Dispose(false);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DisposeCore();
        }
        else
        {
            FinalizeCore();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Suppressing finalization after the explicit path stops FinalizeCore from freeing the
        // holder a second time.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void DisposeCore()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeCore()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
