/*
 * Owns a pointer to a native holder whose first slot holds an ISolidsHoleCustomStyle pointer.
 * GetNative and op_MemberSelection hand that pointer out, reset passes the holder to Module1, and
 * Dispose releases the holder through Module1.FreeHolder in both disposing modes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class CustomStyleHandle : IDisposable
{
  private unsafe NativeLayouts.CustomHoleRef* pPtr;

  /// <summary>
  /// Reads the holder's first slot, so pPtr must still point at a live holder; op_MemberSelection
  /// returns the same value.
  /// </summary>
  public unsafe ISolidsHoleCustomStyle* GetNative()
  {
    var result = *(ISolidsHoleCustomStyle**)pPtr;
    // Keeps this handle reachable until the slot has been read.
    GC.KeepAlive(this);
    return result;
  }

  [SpecialName]
  public unsafe ISolidsHoleCustomStyle* op_MemberSelection()
  {
    var result = *(ISolidsHoleCustomStyle**)pPtr;
    GC.KeepAlive(this);
    return result;
  }

  public unsafe void reset()
  {
    Module1.ResetCustomStyle(pPtr);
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
