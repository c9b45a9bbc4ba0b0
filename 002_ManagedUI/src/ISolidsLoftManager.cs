/*
 * Two disposable wrappers each own a native holder that Module1.NewHolder allocates around a raw
 * pointer. SolidsLoftManagerHandle reads the manager pointer back out of its holder and can pass
 * the holder to pix. LoftModelObserverHandle passes its holder and an observer sink to pjl. Each
 * frees its holder with FreeHolder on both Dispose paths.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;


public sealed partial class SolidsLoftManagerHandle : global::System.IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe SolidsLoftManagerHandle(void* p)
    {
        this.pPtr = (App.NativeLayouts.RavenRecord*)Module1.NewHolder(p);
    }

    /// <summary>
    /// Points at the holder, not at the manager itself; every member below goes through it.
    /// </summary>
    private unsafe App.NativeLayouts.RavenRecord* pPtr;

    public unsafe global::ISolidsLoftManager* GetNativeModel()
    {
      // Reads the holder as a pointer to a manager pointer, giving whatever its first slot
      // currently holds.
      global::ISolidsLoftManager* nativeModel = *(global::ISolidsLoftManager**) this.pPtr;
      // Keeps this wrapper reachable until the pointer has been read out of its holder.
      GC.KeepAlive(this);
      return nativeModel;
    }

    /// <summary>
    /// Same read as GetNativeModel, under the special name used for the -&gt; operator.
    /// </summary>
    [SpecialName]
    public unsafe global::ISolidsLoftManager* op_MemberSelection()
    {
      global::ISolidsLoftManager* nativeModel = *(global::ISolidsLoftManager**) this.pPtr;
      GC.KeepAlive(this);
      return nativeModel;
    }

    public unsafe void reset()
    {
      global::Module1.pix(this.pPtr);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // Both branches call FreeHolder, so the holder is released whichever argument arrives.
      if (A_0)
        this.Destroy();
      else
      {
        this.DestroyNative();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      // Finalization is suppressed only after the true path has run.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    private unsafe void Destroy()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void DestroyNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}



public sealed partial class LoftModelObserverHandle : global::System.IDisposable
{
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe LoftModelObserverHandle(void* p)
    {
        this.pPtr = (App.NativeLayouts.PineBlock*)Module1.NewHolder(p);
    }

    private unsafe App.NativeLayouts.PineBlock* pPtr;

    /// <summary>
    /// NativeBackedViewModel builds this handle around a null pointer; this call hands pjl the
    /// holder together with a sink pointer.
    /// </summary>
    public unsafe void reset(global::ManagedUI.Interop.NativeObserverSink* ptr)
    {
      global::Module1.pjl(this.pPtr, ptr);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
        this.Destroy();
      else
      {
        this.DestroyNative();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    private unsafe void Destroy()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void DestroyNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
