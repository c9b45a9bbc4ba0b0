using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeStyleObserver : IDisposable
{
  /// <summary>
  /// Allocates the holder and stores the pointer it wraps in its first slot.
  /// </summary>
  public unsafe NativeStyleObserver(void* p)
  {
     this.pPtr = (NativeLayouts.NativeBlock16_11*)Module1.NewHolder(p);
  }

  #region Members

  private NativeLayouts.NativeBlock16_11* pPtr;

  #endregion

  #region Methods

  public void reset()
  {
    // Detaches from the native model; pPtr must not be used after this.
    Module1.yzh(pPtr);
    GC.KeepAlive(this);
  } // end of reset

  #endregion

  #region Constructor/Destructor

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    // Disposing selects managed cleanup; the finalizer takes the unmanaged path.
    if (A_0)
      DisposeManaged();
    else
      DisposeUnmanaged();
  } // end of Dispose

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  } // end of Dispose

  #endregion

    private unsafe void DisposeManaged()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void DisposeUnmanaged()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
} // end of NativeStyleObserver
