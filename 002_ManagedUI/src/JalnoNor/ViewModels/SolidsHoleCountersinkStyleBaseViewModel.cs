/*
 * Abstract view model over a native ISolidsHoleThreadedStyle pointer that owns one child view
 * model, m_Base. Its destroyer nulls the field and announces the change before it disposes the
 * child. Dispose hands native cleanup to NativeViewModelBase.
 */
#pragma warning disable CA2213
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels;

public abstract class SolidsHoleCountersinkStyleBaseViewModel : NativeViewModelBase
{
  #region Fields

  bool m_IsDisposed;

  SolidsHoleStyleCommonViewModel m_Base;

  #endregion

  protected unsafe SolidsHoleCountersinkStyleBaseViewModel(ISolidsHoleThreadedStyle* pNativeModel)
    : base(pNativeModel)
  {
  }

  #region Methods

  void DestroyBaseProperty()
  {
    m_InPropertyDestroyer = true;
    // Because the field is nulled and the change raised before Dispose, listeners that handle the
    // change read null from Base rather than a disposed object.
    var previous = m_Base;
    m_Base = null;
    RaisePropertyChanged("Base");
    previous?.Dispose();
    GC.KeepAlive(this);
  } // end of DestroyProperty

  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
    {
      try
      {
        if (!m_IsDisposed)
          m_IsDisposed = true;
      }
      finally
      {
        // This call sits in finally so that base cleanup still runs if the step above throws.
        base.Dispose(true);
      }
    }
    else
    {
      try
      {
      }
      finally
      {
        base.Dispose(false);
      }
    }
  } // end of Dispose

  #endregion
} // end of SolidsHoleCountersinkStyleBaseViewModel
