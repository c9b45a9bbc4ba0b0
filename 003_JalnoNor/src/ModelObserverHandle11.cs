using App.NativeLayouts;
using ManagedUI.Interop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ModelObserverHandle11 : IDisposable
{
  /// <summary>
  /// Allocates the holder and stores the pointer it wraps in its first slot.
  /// </summary>
  public unsafe ModelObserverHandle11(void* p)
  {
     this.pPtr = (QuartzSlot*)Module1.NewHolder(p);
  }

  /// <summary>
  /// Native slot that holds the observer target set by reset.
  /// </summary>
  private unsafe QuartzSlot* pPtr;

  /// <summary>
  /// Puts ptr into the native slot. The previous target is handled by the native side.
  /// </summary>
  public unsafe void reset(ModelObserverTarget* ptr)
  {
    NativeModule.ResetModelObserver(this.pPtr, ptr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
      this.ReleaseOnDispose();
    else
      this.ReleaseOnFinalize();
  }

  /// <summary>
  /// Releases now and suppresses the finalizer, so the slot is not released twice.
  /// </summary>
  public void Dispose()
  {
    this.Dispose(true);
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
