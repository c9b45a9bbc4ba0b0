using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using App.NativeLayouts;
using ManagedUI.Interop;

/// <summary>
/// Managed owner of a native model observer pointer.
/// </summary>
public sealed partial class NativeModelObserverHandle4 : IDisposable
{
  /// <summary>
  /// This variable stores the value of the native object that this managed
  /// object wraps, if this managed object is the owner.
  /// </summary>
  private unsafe AmberBlock* mPtr;

  /// <summary>
  /// Allocates the holder and stores the pointer it wraps in its first slot.
  /// </summary>
  public unsafe NativeModelObserverHandle4(void* p)
  {
    this.mPtr = (AmberBlock*)NativeMemory.AllocZeroed(16);
    *(void**)this.mPtr = p;
  }

  public unsafe void reset( ModelObserverImpl* ptr)
  {
    // Replaces the observer that mPtr holds with ptr; the wrapper must not be disposed yet.
    NativeMethods.ResetModelObserver( mPtr, ptr);
    GC.KeepAlive(this);
  }

  #region IDisposable Members

  //
  // Destructor to clean up associated resources.
  //
  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      Dispose___();
    }
    else
    {
      Finalize___();
    }
  }
  public void Dispose()
  {
    // Explicit disposal releases the observer now; finalization is then suppressed so it is not
    // released again.
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
  #endregion

  private unsafe void Dispose___()
  {
    // Frees the native holder once.
    if (this.mPtr != null)
    {
      NativeMemory.Free(this.mPtr);
      this.mPtr = null;
    }
  }

  private unsafe void Finalize___()
  {
    // Frees the native holder once.
    if (this.mPtr != null)
    {
      NativeMemory.Free(this.mPtr);
      this.mPtr = null;
    }
  }
}
