/*
 * Wraps a native holder whose first slot holds an ISolidsHoleCustomStyle.IEditableSegmentStyleEnum
 * pointer, read back by GetNative and op_MemberSelection. EditableViewModelBase reaches its native
 * model through this handle's GetNative in RawNativeModel, and Dispose frees the holder with
 * Module1.FreeHolder.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class EditableSegmentStyleHandle : IDisposable
{
  private unsafe NativeLayouts.HoleStyleRef* pPtr;

  /// <summary>
  /// The cast treats pPtr as a pointer to a pointer, so the result is whatever the holder stores in
  /// its first slot.
  /// </summary>
  public unsafe ISolidsHoleCustomStyle.IEditableSegmentStyleEnum* GetNative()
  {
    var result = *(ISolidsHoleCustomStyle.IEditableSegmentStyleEnum**)pPtr;
    GC.KeepAlive(this);
    return result;
  }

  [SpecialName]
  public unsafe ISolidsHoleCustomStyle.IEditableSegmentStyleEnum* op_MemberSelection()
  {
    var result = *(ISolidsHoleCustomStyle.IEditableSegmentStyleEnum**)pPtr;
    GC.KeepAlive(this);
    return result;
  }

  public unsafe void reset()
  {
    // Passes the holder itself to Module1, not the enumerator it wraps.
    Module1.ResetEditableSegmentStyle(pPtr);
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
