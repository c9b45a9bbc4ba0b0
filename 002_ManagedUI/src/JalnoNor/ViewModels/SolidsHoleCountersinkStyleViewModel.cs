/*
 * View model for a native ISolidsHoleCountersinkStyle pointer that holds four child editors:
 * doubles for angle, diameter and head clearance, and a bool for the counterbore flag. Each child
 * has its own destroyer, which nulls the field, raises PropertyChanged under that property's name
 * and then disposes the old editor. Dispose marks the instance and leaves the rest of the cleanup
 * to the base class. CA2213, the analyzer warning about undisposed disposable fields, is silenced
 * for this file.
 */
#pragma warning disable CA2213
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels;

public class SolidsHoleCountersinkStyleViewModel : CountersinkStyleBaseViewModel
{
  #region Fields

  bool m_IsDisposed;

  EditableDoubleViewModel m_Angle;

  EditableDoubleViewModel m_Diameter;

  EditableDoubleViewModel m_HeadClearance;

  EditableBoolViewModel m_IsHeadClearanceCounterbore;

  #endregion

  public unsafe SolidsHoleCountersinkStyleViewModel(ISolidsHoleCountersinkStyle* pNativeModel)
    : base(pNativeModel)
  {
  }

  #region Methods

  void DestroyAngleProperty()
  {
    // This method sets the flag but does not clear it, so it stays set after the destroyer
    // returns.
    m_InPropertyDestroyer = true;
    var previous = m_Angle;
    m_Angle = null;
    RaisePropertyChanged("Angle");
    // A repeat call finds the field already null, so it raises the event again but disposes
    // nothing.
    previous?.Dispose();
    GC.KeepAlive(this);
  } // end of DestroyProperty

  void DestroyDiameterProperty()
  {
    m_InPropertyDestroyer = true;
    var previous = m_Diameter;
    m_Diameter = null;
    RaisePropertyChanged("Diameter");
    previous?.Dispose();
    GC.KeepAlive(this);
  } // end of DestroyProperty

  void DestroyHeadClearanceProperty()
  {
    m_InPropertyDestroyer = true;
    var previous = m_HeadClearance;
    m_HeadClearance = null;
    RaisePropertyChanged("HeadClearance");
    previous?.Dispose();
    GC.KeepAlive(this);
  } // end of DestroyProperty

  void DestroyIsHeadClearanceCounterboreProperty()
  {
    m_InPropertyDestroyer = true;
    var previous = m_IsHeadClearanceCounterbore;
    m_IsHeadClearanceCounterbore = null;
    RaisePropertyChanged("IsHeadClearanceCounterbore");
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
        // Only the flag is set here; base.Dispose(true) in the finally block does the actual
        // release.
        if (!m_IsDisposed)
          m_IsDisposed = true;
      }
      finally
      {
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
} // end of SolidsHoleCountersinkStyleViewModel
