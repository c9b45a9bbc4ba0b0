/*
 * Abstract base for hole style view models that own one child, Base, of type
 * SolidsHoleStyleCommonViewModel. DestroyBaseProperty clears it, announces the change and then
 * disposes the old child, and Dispose records the first disposing call before forwarding to
 * ViewModelBase.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels;

public abstract class SolidsHoleStyleBaseViewModel : ViewModelBase
{
  private bool m_IsDisposed;
  private SolidsHoleStyleCommonViewModel m_Base;

  private void DestroyBaseProperty()
  {
    m_InPropertyDestroyer = true;
    var oldvalue = m_Base;
    m_Base = null;
    RaisePropertyChanged("Base");
    oldvalue?.Dispose();
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      try
      {
        if (!m_IsDisposed)
        {
          m_IsDisposed = true;
        }
        return;
      }
      finally
      {
        base.Dispose(true);
      }
    }
    try
    {

    }
    finally
    {
      base.Dispose(false);
    }
  }
}
