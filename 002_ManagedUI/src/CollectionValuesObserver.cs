/*
 * Wraps a native holder whose first slot carries a NativeValueCollection pointer. The constructor
 * allocates the holder through Module1.NewHolder and op_MemberSelection reads the pointer back
 * out. reset hands the holder to Module1.adbo, and either Dispose path releases it through
 * Module1.FreeHolder.
 */
using System;

public sealed partial class CollectionValuesObserver : System.IDisposable
{
   /// <summary>
   /// Allocates the holder and stores the pointer it wraps in its first slot.
   /// </summary>
   public unsafe CollectionValuesObserver(void* p)
   {
      this.pPtr = (NativeLayouts.NativeZenith*)Module1.NewHolder(p);
   }

#pragma warning disable 169
    private unsafe NativeLayouts.NativeZenith* pPtr;
#pragma warning restore 169

    public unsafe ManagedUI.Interop.NativeValueCollection* op_MemberSelection()
    {
        // The holder is read as an array of 64-bit slots, and slot 0 is cast back to a pointer, so
        // pointers must be 8 bytes wide.
        ManagedUI.Interop.NativeValueCollection* result= (ManagedUI.Interop.NativeValueCollection*)(((long*)this.pPtr)[0]);
        // Keeps this wrapper reachable until the slot has been read, so the holder is not released
        // in the middle of the read.
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        global::Module1.adbo(pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Both branches end in Module1.FreeHolder, which gets the field by ref and so can update
        // pPtr itself.
        if (disposing)
        {
            alcs();
        }
        else
        {
            alcr();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // SuppressFinalize comes after the holder has been released, so any finalizer does not
        // repeat the release.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void alcs()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void alcr()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
