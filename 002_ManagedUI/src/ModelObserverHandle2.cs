/*
 * Owns the native holder for the model observer that ViewModelBase keeps. reset passes the holder
 * to Module1.ResetModelObserver, and Dispose frees it with Module1.FreeHolder in both disposing
 * modes.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ModelObserverHandle2 : IDisposable
{
  private unsafe NativeLayouts.NativeEdifice* pPtr;

  public unsafe void reset()
  {
    Module1.ResetModelObserver(pPtr);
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
    // Comes after the release, so finalization is skipped only when the holder was freed without
    // throwing.
    Dispose(true);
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
