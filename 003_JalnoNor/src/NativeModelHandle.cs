using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using App.NativeLayouts;
using JalnoNor.Interop;

public sealed unsafe partial class NativeModelHandle : IDisposable {
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeModelHandle(void* p)
    {
        this.pPtr = (EmberRecord*)Module1.NewHolder(p);
    }


    public unsafe ISolidsHoleAxisManager.IEditableOrientation* get() {
        // Dereferences the record to get the native editable-orientation pointer; a null or freed
        // record is not checked.
        var _result = *(ISolidsHoleAxisManager.IEditableOrientation**)pPtr;
        GC.KeepAlive(this);
        return _result;
    }

    public unsafe void reset() {
        // Releases the orientation object held by the record, leaving the handle in place.
        Module1.nxt((EmberRecord*)pPtr);
        GC.KeepAlive(this);
    }

    // Use C# destructor syntax for finalization code.
    ~NativeModelHandle() {
        // Simply call Dispose(false).
        Dispose(false);
    }

    [SpecialName]
    public ISolidsHoleAxisManager.IEditableOrientation* op_MemberSelection() {
        var retVal = *(ISolidsHoleAxisManager.IEditableOrientation**)this.pPtr;
        GC.KeepAlive(this);
        return retVal;
    }

    public void Dispose() {
        this.Dispose(true);
        // Take yourself off the Finalization queue 
        // to prevent finalization code for this object
        // from executing a second time.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }

    // Protected implementation of Dispose pattern. 
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        // The finalizer path calls ReleaseNative rather than Delete, since finalization order
        // among managed objects is undefined.
        if (disposing) {
            this.Delete();
        } else {
            this.ReleaseNative();
        }
    }

    private unsafe EmberRecord* pPtr;

    private unsafe void Delete()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
