using System;

public sealed partial class DirectionMethodObserver : System.IDisposable
{
   /// <summary>
   /// Allocates the holder and stores the pointer it wraps in its first slot.
   /// </summary>
   public unsafe DirectionMethodObserver(void* p)
   {
      this.pPtr = (NativeLayouts.NativeMantelpiece*)Module1.NewHolder(p);
   }

#pragma warning disable 169
    /// <summary>
    /// Native observer state. It is released through Dispose or reset.
    /// </summary>
    private unsafe NativeLayouts.NativeMantelpiece* pPtr;
#pragma warning restore 169

    public unsafe void reset()
    {
        global::Module1.adbj(pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Explicit disposal and finalization take separate release paths.
        if (disposing)
        {
            alcm();
        }
        else
        {
            alcl();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void alcm()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void alcl()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
