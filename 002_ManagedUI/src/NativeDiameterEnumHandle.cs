/*
 * Owns a native holder whose first slot is read as an IEditableDisplayedDiameterEnum pointer.
 * GetNativePointer and op_MemberSelection both read that slot, and reset passes the holder to
 * Module1.zcx. Either dispose path hands the field by reference to Module1.FreeHolder.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeDiameterEnumHandle : IDisposable
{
  #region Members

  private NativeLayouts.NativeLattice* pPtr;

  #endregion

  #region Methods

  public ISolidsHoleThreadedStyle.IEditableDisplayedDiameterEnum* GetNativePointer()
  {
    // Dereferences the holder, so pPtr must still point to a live block when this is called.
    var pointer = *(ISolidsHoleThreadedStyle.IEditableDisplayedDiameterEnum**)pPtr;
    GC.KeepAlive(this);
    return pointer;
  } // end of GetNativePointer

  [SpecialName]
  public ISolidsHoleThreadedStyle.IEditableDisplayedDiameterEnum* op_MemberSelection()
  {
    var pointer = *(ISolidsHoleThreadedStyle.IEditableDisplayedDiameterEnum**)pPtr;
    GC.KeepAlive(this);
    return pointer;
  } // end of op_MemberSelection

  public void reset()
  {
    // GC.KeepAlive keeps this object reachable until the native call returns.
    Module1.zcx(pPtr);
    GC.KeepAlive(this);
  } // end of reset

  #endregion

  #region Constructor/Destructor

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    // Both branches end in the same FreeHolder call, so the holder is released whichever path
    // runs.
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
} // end of NativeDiameterEnumHandle
