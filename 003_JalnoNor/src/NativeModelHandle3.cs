using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using App.NativeLayouts;
using ManagedUI.Interop;

/// <summary>
/// Managed owner of a native model pointer.
/// </summary>
public sealed partial class NativeModelHandle3 : IDisposable
{
  /// <summary>
  /// This variable stores the value of the native object that this managed
  /// object wraps, if this managed object is the owner.
  /// </summary>
  private unsafe CedarRecord* pPtr = null;

  /// <summary>
  /// Allocates the holder and stores the pointer it wraps in its first slot.
  /// </summary>
  public unsafe NativeModelHandle3(void* p)
  {
    this.pPtr = (CedarRecord*)Module1.NewHolder(p);
  }

  /// <summary>
  /// pPtr is read as a pointer to the native manager pointer, so it must be non-null and still
  /// point to live memory when this runs.
  /// </summary>
  public unsafe ISolidsFindHolesManager* GetNativeModel()
  {
    var ret = *(ISolidsFindHolesManager**)pPtr;
    // Keeps this wrapper alive until the pointer has been read, so the finalizer cannot release it
    // while the read is still going on.
    GC.KeepAlive(this);
    return ret;
  }

  /// <summary>
  /// Marked as a special name so this works as member selection on the wrapped pointer; it returns
  /// the same value as GetNativeModel.
  /// </summary>
  [SpecialName]
  public unsafe ISolidsFindHolesManager* op_MemberSelection()
  {
    var ret = *(ISolidsFindHolesManager**)pPtr;
    GC.KeepAlive(this);
    return ret;
  }

  #region public void reset()
  public unsafe void reset()
  {
    // Clears the native model held by pPtr; the wrapper itself stays alive and can still be
    // disposed afterwards.
    NativeMethods.ResetNativeModel(pPtr);
    GC.KeepAlive(this);
  }

  #endregion

  //
  // Destructor to clean up associated resources.
  //
  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // The true path is explicit disposal and the false path is finalization, each with its own
    // native cleanup routine.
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
    Dispose(true);
    // Finalization is suppressed only after Dispose(true) returns, so if cleanup throws the
    // finalizer still runs later.
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

  private unsafe void Dispose___()
  {
    // Frees the native holder once.
    global::Module1.FreeHolder(ref this.pPtr);
  }

  private unsafe void Finalize___()
  {
    // Frees the native holder once.
    global::Module1.FreeHolder(ref this.pPtr);
  }
}
