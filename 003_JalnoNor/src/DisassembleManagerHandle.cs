/*
 * Keeps a native disassemble-manager pointer inside a holder from Module1.NewHolder and hands it
 * back on request through GetHandle or op_MemberSelection. NativeModelViewModel5 owns one of
 * these: while disposing it calls reset first and then Dispose, which returns the holder to
 * Module1.FreeHolder.
 */
using App.NativeLayouts;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class DisassembleManagerHandle : IDisposable
{
  /// <summary>
  /// Allocates the holder and stores the pointer it wraps in its first slot.
  /// </summary>
  public unsafe DisassembleManagerHandle(void* p)
  {
     this.pPtr = (NativeDisassembleManagerLayout*)Module1.NewHolder(p);
  }

  private unsafe NativeDisassembleManagerLayout* pPtr;

  public unsafe ISolidsDisassembleManager* GetHandle()
  {
    // Reads the pointer stored in the holder's first slot; KeepAlive keeps this object reachable
    // until the read is done.
    ISolidsDisassembleManager* managerPtr = *(ISolidsDisassembleManager**) this.pPtr;
    GC.KeepAlive(this);
    return managerPtr;
  }

  [SpecialName]
  public unsafe ISolidsDisassembleManager* op_MemberSelection()
  {
    ISolidsDisassembleManager* managerPtr = *(ISolidsDisassembleManager**) this.pPtr;
    GC.KeepAlive(this);
    return managerPtr;
  }

  public unsafe void reset()
  {
    NativeModule.ResetDisassembleManager(this.pPtr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // Both branches end in the same FreeHolder call on pPtr.
    if (disposing)
      this.ReleaseOnDispose();
    else
      this.ReleaseOnFinalize();
  }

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
