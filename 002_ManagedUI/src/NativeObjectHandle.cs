/*
 * Allocates a 16-byte native block, constructs it over a NativeBlock64 pointer through
 * Module1.ConstructNativeBlock, and keeps the result in pPtr. GetNative reads the NativeBlock64
 * pointer from the block's first slot.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeObjectHandle : IDisposable
{
  private unsafe NativeLayouts.NativeBlock16_39* pPtr;

  public unsafe NativeObjectHandle(NativeLayouts.NativeBlock64* t)
  {
    // If the 16-byte allocation returns null, construction is skipped and pPtr ends up null.
    var block = (NativeLayouts.NativeBlock16_39*)Module1.@new(16ul);
    bool constructed = false;
    NativeLayouts.NativeBlock16_39* created;
    try
    {
      created = block != null ? Module1.ConstructNativeBlock(block, t) : null;
      constructed = true;
    }
    finally
    {
      // constructed stays false only when ConstructNativeBlock throws, and then the raw block is
      // deleted before the exception propagates, so it is not left allocated.
      if (!constructed)
      {
        Module1.delete(block, 16ul);
      }
    }
    pPtr = created;
  }

  public unsafe NativeLayouts.NativeBlock64* GetNative()
  {
    var result = *(NativeLayouts.NativeBlock64**)pPtr;
    GC.KeepAlive(this);
    return result;
  }

  public unsafe void reset()
  {
    Module1.ResetNativeBlock(pPtr);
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
