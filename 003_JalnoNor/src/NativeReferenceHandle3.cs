using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class NativeReferenceHandle3 : IDisposable
  {
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe NativeReferenceHandle3(void* p)
    {
        this.pPtr = (App.NativeLayouts.RavenSlot*)Module1.NewHolder(p);
    }

    private unsafe App.NativeLayouts.RavenSlot* pPtr;

    public unsafe void reset(NativeViewHandle* ptr)
    {
      // ptr is passed through to the native slot without a null check.
      NativeMethods.ResetReferenceSlot(pPtr, ptr);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // True means an explicit Dispose call; false means the finalizer path.
      if (A_0)
        ReleaseManaged();
      else
        ReleaseUnmanaged();
    }

    public void Dispose()
    {
      Dispose(true);
      // Once the managed release has run, the finalizer is no longer needed.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    private unsafe void ReleaseManaged()
    {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseUnmanaged()
    {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
    }
  }
