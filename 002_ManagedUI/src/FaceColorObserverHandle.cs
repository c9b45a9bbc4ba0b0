using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class FaceColorObserverHandle : IDisposable
{
   /// <summary>
   /// Allocates the holder and stores the pointer it wraps in its first slot.
   /// </summary>
   public unsafe FaceColorObserverHandle(void* p)
   {
      this.pPtr = (NativeLayouts.NativeEntablature*)Module1.NewHolder(p);
   }

   /// <summary>
   /// Native pointer released only through reset and Dispose.
   /// </summary>
   private unsafe NativeLayouts.NativeEntablature* pPtr;

   public unsafe void reset()
   {
      try {
         Module1.aazz(this.pPtr);
      }
      finally
      {
         GC.KeepAlive(this);
      }
   }
   
   [HandleProcessCorruptedStateExceptions]
   protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      // The explicit and non-explicit paths call different release routines.
      if (disposing)
      {
         this.akex();
      }
      else
      {
         this.akew();
      }
   }
   
   public void Dispose()
   {
      try {
         this.Dispose(true);
         // Prevents the finalizer from releasing the native object again.
         GC.SuppressFinalize(this);
      }
      finally
      {
         GC.KeepAlive(this);
      }
   }

    private unsafe void akex()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void akew()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
