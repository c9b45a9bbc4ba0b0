using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeDiameterEnumObserver : IDisposable
{
  #region Members

  private NativeLayouts.NativeBlock16_09* pPtr;

  #endregion

  #region Methods

  public void reset()
  {
    // Stops native notifications; pPtr must not be used after the call.
    Module1.yzj(pPtr);
    GC.KeepAlive(this);
  } // end of reset

  #endregion

  #region Constructor/Destructor

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    // Disposing selects managed cleanup; the finalizer path does unmanaged cleanup only.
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
} // end of NativeDiameterEnumObserver
