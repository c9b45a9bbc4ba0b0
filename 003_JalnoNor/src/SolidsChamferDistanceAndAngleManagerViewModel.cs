/*
 * Two sealed holders each keep one native pointer slot allocated by Module1.NewHolder.
 * NativeModelPointer reads that slot back as an ISolidsChamferOneDistanceManager pointer and
 * resets it through NativeMethods. NativeTargetHolder can only reset its slot to a given
 * collection pointer. Both free the slot through Module1.FreeHolder, and Dispose(true) and
 * Dispose(false) take that same path.
 */
#pragma warning disable
#nullable disable
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#nullable disable
public sealed partial class NativeModelPointer : IDisposable
{
  /// <summary>
  /// Allocates the holder and stores the pointer it wraps in its first slot.
  /// </summary>
  public unsafe NativeModelPointer(void* p)
  {
     this.pPtr = (App.NativeLayouts.ModelPointerSlot*)Module1.NewHolder(p);
  }

  private unsafe App.NativeLayouts.ModelPointerSlot* pPtr;

  public unsafe ISolidsChamferOneDistanceManager* GetModelPointer()
  {
    // Reads the first pointer-sized slot of the holder on each call; nothing is cached.
    ISolidsChamferOneDistanceManager* distanceManagerPtr = *(ISolidsChamferOneDistanceManager**) this.pPtr;
    GC.KeepAlive(this);
    return distanceManagerPtr;
  }

  [SpecialName]
  public unsafe ISolidsChamferOneDistanceManager* op_MemberSelection()
  {
    // Same read as GetModelPointer, exposed under the member-selection operator name.
    ISolidsChamferOneDistanceManager* distanceManagerPtr = *(ISolidsChamferOneDistanceManager**) this.pPtr;
    GC.KeepAlive(this);
    return distanceManagerPtr;
  }

  public unsafe void reset()
  {
    NativeMethods.ResetModelPointer(this.pPtr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // Both branches end in Module1.FreeHolder on the same field, so the flag does not change what
    // is freed.
    if (disposing)
    {
      this.DestroyManaged();
    }
    else
    {
      this.ReleaseNative();
    }
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

  /// <summary>
  /// FreeHolder takes the field by reference, so it can update pPtr itself.
  /// </summary>
  private unsafe void DestroyManaged()
  {
    // Frees the native holder once.
    global::Module1.FreeHolder(ref this.pPtr);
  }

  private unsafe void ReleaseNative()
  {
    // Frees the native holder once.
    global::Module1.FreeHolder(ref this.pPtr);
  }
}

#nullable disable
public sealed partial class NativeTargetHolder : IDisposable
{
  /// <summary>
  /// Allocates the holder and stores the pointer it wraps in its first slot.
  /// </summary>
  public unsafe NativeTargetHolder(void* p)
  {
     this.pPtr = (App.NativeLayouts.LumenSlot*)Module1.NewHolder(p);
  }

  private unsafe App.NativeLayouts.LumenSlot* pPtr;

  /// <summary>
  /// Passes the holder and the new collection pointer to NativeMethods.ResetTarget; the holder
  /// itself is not reallocated.
  /// </summary>
  public unsafe void reset(ManagedUI.Interop.NativeEntityReferenceCollection* ptr)
  {
    NativeMethods.ResetTarget(this.pPtr, ptr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      this.DestroyManaged();
    }
    else
    {
      this.ReleaseNative();
    }
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

  private unsafe void DestroyManaged()
  {
    // Frees the native holder once.
    global::Module1.FreeHolder(ref this.pPtr);
  }

  private unsafe void ReleaseNative()
  {
    // Frees the native holder once.
    global::Module1.FreeHolder(ref this.pPtr);
  }
}
