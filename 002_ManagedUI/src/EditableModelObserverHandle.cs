/*
 * Owns a pointer to a native holder of an editable model observer. reset hands the holder to
 * Module1.ResetEditableModelObserver, and Dispose frees it through Module1.FreeHolder on both the
 * disposing and non-disposing paths.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class EditableModelObserverHandle : IDisposable
{
  private unsafe NativeLayouts.NativeDrainage* pPtr;

  public unsafe void reset()
  {
    Module1.ResetEditableModelObserver(pPtr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      ReleaseOnDispose();
      return;
    }
    ReleaseOnFinalize();
  }

  public void Dispose()
  {
    Dispose(true);
    // Runs only after the holder is released, so the runtime skips finalizing this object once
    // Dispose has succeeded.
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

    private unsafe void ReleaseOnDispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseOnFinalize()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
