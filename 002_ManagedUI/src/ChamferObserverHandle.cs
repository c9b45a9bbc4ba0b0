/*
 * Owns a pointer to a native holder and releases it: Dispose(true) and Dispose(false) both reach
 * Module1.FreeHolder with pPtr passed by reference. reset passes pPtr by value to Module1.aaxi, so
 * that call cannot change the field. reset and Dispose() end with GC.KeepAlive so the handle stays
 * reachable until their calls return.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ChamferObserverHandle : IDisposable
{
   private unsafe NativeLayouts.NativeDado* pPtr;

   public unsafe void reset()
   {
      try {
         Module1.aaxi(this.pPtr);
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
         this.akdt();
      }
      else
      {
         this.akds();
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

    private unsafe void akdt()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void akds()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
