/*
 * Wraps a native collection pointer in a holder allocated by Module1.NewHolder. GetNative and
 * op_MemberSelection read the pointer back from the holder's first slot, reset passes the holder
 * to Module1.ResetCollectionObserver, and Dispose frees it. SegmentViewModelCollectionBase creates
 * one over null and checks GetNative for null before raising events.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeCollectionObserverHandle : IDisposable
{
  /// <summary>
  /// Allocates the holder and stores the pointer it wraps in its first slot.
  /// </summary>
  public unsafe NativeCollectionObserverHandle(void* p)
  {
     // p may be null, as SegmentViewModelCollectionBase passes it; the holder then exists but its
     // slot reads as null.
     this.pPtr = (NativeLayouts.NativeYarrow*)Module1.NewHolder(p);
  }

  private unsafe NativeLayouts.NativeYarrow* pPtr;

  public unsafe ManagedUI.Interop.NativeCollection* GetNative()
  {
    var result = *(ManagedUI.Interop.NativeCollection**)pPtr;
    GC.KeepAlive(this);
    return result;
  }

  [SpecialName]
  public unsafe ManagedUI.Interop.NativeCollection* op_MemberSelection()
  {
    var result = *(ManagedUI.Interop.NativeCollection**)pPtr;
    GC.KeepAlive(this);
    return result;
  }

  public unsafe void reset()
  {
    Module1.ResetCollectionObserver(pPtr);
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
