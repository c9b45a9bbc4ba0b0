/*
 * Wraps a native pointer in a holder made by Module1.NewHolder and exposes the
 * ISolidsDraftToEdgeManager pointer kept in the holder's first slot. GetManager and
 * op_MemberSelection read that slot, reset passes the holder to
 * NativeMethods.ResetDraftToEdgeManager, and both Dispose branches pass the field by reference to
 * Module1.FreeHolder.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class DraftToEdgeManagerHandle : IDisposable
  {
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe DraftToEdgeManagerHandle(void* p)
    {
        this.pPtr = (App.NativeLayouts.NativeDraftToEdgeManager*)Module1.NewHolder(p);
    }

    private unsafe App.NativeLayouts.NativeDraftToEdgeManager* pPtr;

    public unsafe ISolidsDraftToEdgeManager* GetManager()
    {
      // pPtr is read as a pointer to a pointer, so the result is whatever manager pointer sits in
      // the holder's first slot at this moment. KeepAlive keeps this wrapper reachable until that
      // read is done.
      ISolidsDraftToEdgeManager* result = *(ISolidsDraftToEdgeManager**)pPtr;
      GC.KeepAlive(this);
      return result;
    }

    [SpecialName]
    public unsafe ISolidsDraftToEdgeManager* op_MemberSelection()
    {
      ISolidsDraftToEdgeManager* result = *(ISolidsDraftToEdgeManager**)pPtr;
      GC.KeepAlive(this);
      return result;
    }

    public unsafe void reset()
    {
      NativeMethods.ResetDraftToEdgeManager(pPtr);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
        ReleaseManaged();
      else
        ReleaseUnmanaged();
    }

    public void Dispose()
    {
      Dispose(true);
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
