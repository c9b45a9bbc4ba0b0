using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeStyleHandle : IDisposable
{
  /// <summary>
  /// Allocates the holder and stores the pointer it wraps in its first slot.
  /// </summary>
  public unsafe NativeStyleHandle(void* p)
  {
     this.pPtr = (NativeLayouts.NativeQuill*)Module1.NewHolder(p);
  }

  #region Members

  /// <summary>
  /// Points at a slot holding the native interface pointer; reads dereference it once.
  /// </summary>
  private NativeLayouts.NativeQuill* pPtr;

  #endregion

  #region Methods

  public ISolidsHoleThreadedStyle* GetNativePointer()
  {
    // Kept alive until the dereference completes, otherwise finalization could free the slot
    // mid-read.
    var pointer = *(ISolidsHoleThreadedStyle**)pPtr;
    GC.KeepAlive(this);
    return pointer;
  } // end of GetNativePointer

  [SpecialName]
  public ISolidsHoleThreadedStyle* op_MemberSelection()
  {
    var pointer = *(ISolidsHoleThreadedStyle**)pPtr;
    GC.KeepAlive(this);
    return pointer;
  } // end of op_MemberSelection

  public void reset()
  {
    // Releases the native reference; the pointer must not be dereferenced afterwards.
    Module1.zdc(pPtr);
    GC.KeepAlive(this);
  } // end of reset

  #endregion

  #region Constructor/Destructor

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    // True releases through managed cleanup; false is the finalizer path.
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
} // end of NativeStyleHandle
