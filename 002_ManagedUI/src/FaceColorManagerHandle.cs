/*
 * Builds a holder around a native ISolidsChangeFaceColorManager pointer with Module1.NewHolder.
 * GetNativeModel and op_MemberSelection both give that pointer back by reading the holder's first
 * slot. Dispose, whatever flag it gets, ends in Module1.FreeHolder on the same pPtr. reset passes
 * the holder to Module1.abab without changing the field. FaceColorViewModelBase creates one of
 * these in its constructor and reads the manager through it on every RawNativeModel access.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class FaceColorManagerHandle : IDisposable
{
   /// <summary>
   /// Allocates the holder and stores the pointer it wraps in its first slot.
   /// </summary>
   public unsafe FaceColorManagerHandle(void* p)
   {
      // Nothing here checks p for null; a null p ends up in the first slot and comes back from
      // GetNativeModel as null.
      this.pPtr = (NativeLayouts.FaceColorManagerNative*)Module1.NewHolder(p);
   }

   private unsafe NativeLayouts.FaceColorManagerNative* pPtr;

   public unsafe ISolidsChangeFaceColorManager* GetNativeModel()
   {
      ISolidsChangeFaceColorManager* result1;
      try {
         result1 = *(ISolidsChangeFaceColorManager**)this.pPtr;
      }
      finally
      {
         GC.KeepAlive(this);
      }
      return result1;
   }
   
   [SpecialName]
   public unsafe ISolidsChangeFaceColorManager* op_MemberSelection()
   {
      ISolidsChangeFaceColorManager* result1;
      try {
         result1 = *(ISolidsChangeFaceColorManager**)this.pPtr;
      }
      finally
      {
         GC.KeepAlive(this);
      }
      return result1;
   }
   
   public unsafe void reset()
   {
      try {
         Module1.abab(this.pPtr);
      }
      finally
      {
         GC.KeepAlive(this);
      }
   }
   
   [HandleProcessCorruptedStateExceptions]
   protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      if (disposing)
      {
         this.akev();
      }
      else
      {
         this.akeu();
      }
   }
   
   public void Dispose()
   {
      try {
         this.Dispose(true);
         GC.SuppressFinalize(this);
      }
      finally
      {
         GC.KeepAlive(this);
      }
   }

    private unsafe void akev()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void akeu()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
