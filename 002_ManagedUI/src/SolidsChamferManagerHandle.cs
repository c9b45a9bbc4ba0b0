/*
 * Owns a pointer to a native holder whose first slot is the chamfer manager interface pointer.
 * GetNativeModel and op_MemberSelection both return that pointer, reset forwards to Module1, and
 * either Dispose path frees the holder through Module1.FreeHolder.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public sealed unsafe partial class SolidsChamferManagerHandle : IDisposable
{
  private NativeLayouts.NativeChamferModel* pPtr;

  #region SmartPointer

  public ISolidsChamferDistanceAndAngleManager* GetNativeModel()
  {
    // Reads the holder's first slot; op_MemberSelection reads the same slot.
    ISolidsChamferDistanceAndAngleManager* result = *(ISolidsChamferDistanceAndAngleManager**) pPtr;
    return result;
  }

  [SpecialName]
  public ISolidsChamferDistanceAndAngleManager* op_MemberSelection()
  {
    ISolidsChamferDistanceAndAngleManager* result = *(ISolidsChamferDistanceAndAngleManager**) pPtr;
    return result;
  }

  public void reset()
  {
    Module1.ResetNativeChamferModel(pPtr);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean A_0)
  {
    // Both branches end in the same FreeHolder call, which receives the field by ref so it can
    // update it.
    if (A_0)
    {
      Destruct();
    }
    else
    {
      FinalizeNative();
    }
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  #endregion

    private unsafe void Destruct()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizeNative()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
