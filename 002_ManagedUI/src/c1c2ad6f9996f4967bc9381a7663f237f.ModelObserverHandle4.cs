/*
 * Owns the native holder pointer for a model observer. reset forwards to Module1, and either
 * Dispose path frees the holder through Module1.FreeHolder, with the field passed by ref.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public sealed unsafe partial class ModelObserverHandle4 : IDisposable
{
  private NativeLayouts.NativeBalustrade* pPtr;

  #region SmartPointer

  public void reset()
  {
    Module1.ResetNativeModelObserver(pPtr);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean A_0)
  {
    // Explicit and finalizer-style disposal end in the same release.
    if (A_0)
    {
      Destruct();
    }
    else
    {
      FinalizeNative();
    }
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  #endregion

    private unsafe void Destruct()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
