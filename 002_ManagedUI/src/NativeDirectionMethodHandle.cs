/*
 * Owns a native holder for an IEditableDirectionMethod pointer. The constructor allocates the
 * holder with Module1.NewHolder. GetEditableDirectionMethod and op_MemberSelection both read the
 * pointer from its first 8-byte slot. reset passes the holder to Module1.adcr, and Dispose frees
 * it through Module1.FreeHolder.
 */
using System;

public sealed partial class NativeDirectionMethodHandle : System.IDisposable
{
   /// <summary>
   /// Allocates the holder and stores the pointer it wraps in its first slot.
   /// </summary>
   public unsafe NativeDirectionMethodHandle(void* p)
   {
      this.pPtr = (NativeLayouts.NativeDirectionMethodModel*)Module1.NewHolder(p);
   }

#pragma warning disable 169
    private unsafe NativeLayouts.NativeDirectionMethodModel* pPtr;
#pragma warning restore 169

    public unsafe ISolidsHoleManager.IEditableDirectionMethod* GetEditableDirectionMethod()
    {
        // Slot 0 is read as a 64-bit value and cast to a pointer, so pointers must be 8 bytes
        // wide.
        ISolidsHoleManager.IEditableDirectionMethod* result= (ISolidsHoleManager.IEditableDirectionMethod*)(((long*)this.pPtr)[0]);
        GC.KeepAlive(this);
        return result;
    }

    public unsafe ISolidsHoleManager.IEditableDirectionMethod* op_MemberSelection()
    {
        // Reads the same slot as GetEditableDirectionMethod and returns the same pointer.
        ISolidsHoleManager.IEditableDirectionMethod* result= (ISolidsHoleManager.IEditableDirectionMethod*)(((long*)this.pPtr)[0]);
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        global::Module1.adcr(pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Both branches release the holder the same way, and FreeHolder takes the field by ref.
        if (disposing)
        {
            alck();
        }
        else
        {
            alcj();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void alck()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void alcj()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
