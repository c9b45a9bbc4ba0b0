using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeEnumValuesObserver : IDisposable
{
  #region Members

  private NativeLayouts.NativeDormer* pPtr;

  #endregion

  #region Methods

  [SpecialName]
  public ManagedUI.Interop.EnumValueNativeStruct* op_MemberSelection()
  {
    // The returned pointer is valid only until reset or Dispose frees the slot.
    var pointer = *(ManagedUI.Interop.EnumValueNativeStruct**)pPtr;
    GC.KeepAlive(this);
    return pointer;
  } // end of op_MemberSelection

  public void reset()
  {
    // Detaches the values observer; the owner reads op_MemberSelection before calling this.
    Module1.yzo(pPtr);
    GC.KeepAlive(this);
  } // end of reset

  #endregion

  #region Constructor/Destructor

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    // True comes from Dispose; false means the finalizer is running.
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
} // end of NativeEnumValuesObserver
