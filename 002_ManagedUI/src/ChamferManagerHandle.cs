/*
 * Wraps a native holder whose first pointer-sized slot stores an ISolidsChamferTwoDistanceManager
 * pointer, and hands that pointer to callers through GetNativeModel and op_MemberSelection, which
 * read it the same way. The holder stays in pPtr until Dispose passes the field by reference to
 * Module1.FreeHolder. reset instead hands pPtr by value to Module1.aaxk and leaves the field as it
 * is. The public members end with GC.KeepAlive so the handle stays reachable until their pointer
 * work is done.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ChamferManagerHandle : IDisposable
{
   private unsafe NativeLayouts.ChamferManagerNative* pPtr;

   public unsafe ISolidsChamferTwoDistanceManager* GetNativeModel()
   {
      ISolidsChamferTwoDistanceManager* result1;
      try {
         // Reads the holder's first slot, so pPtr must point at a live holder; a null pPtr faults
         // here.
         result1 = *(ISolidsChamferTwoDistanceManager**)this.pPtr;
      }
      finally
      {
         GC.KeepAlive(this);
      }
      return result1;
   }
   
   [SpecialName]
   public unsafe ISolidsChamferTwoDistanceManager* op_MemberSelection()
   {
      ISolidsChamferTwoDistanceManager* result1;
      try {
         result1 = *(ISolidsChamferTwoDistanceManager**)this.pPtr;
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
         Module1.aaxk(this.pPtr);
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
         this.akdr();
      }
      else
      {
         this.akdq();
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

    private unsafe void akdr()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void akdq()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
