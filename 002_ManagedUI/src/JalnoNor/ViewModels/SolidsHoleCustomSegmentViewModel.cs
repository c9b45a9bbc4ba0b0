/*
 * A view model for one segment of a custom hole style, holding child view models for its threaded
 * and taper styles, its segment style and fillet type choices, four editable numbers and two data
 * grid focus commands. Each child has a Destroy…Property method that sets the inherited
 * m_InPropertyDestroyer flag, clears the field, raises PropertyChanged with the property's name
 * and only then disposes the old value. Dispose in this class and its nested view models records
 * the first disposing call and always forwards to the base from a finally block. The nested enums
 * fix the integer values of fillet types and segment styles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels;

public class SolidsHoleCustomSegmentViewModel : CustomSegmentViewModel
{
  /// <summary>
  /// Records that Dispose(true) has run on this object.
  /// </summary>
  private bool m_IsDisposed;

  private ICommand m_DataGridCellGotFocusCommand;

  private ICommand m_DataGridCellLostFocusCommand;

  private SolidsHoleThreadedStyleViewModel m_Threaded;

  private SolidsHoleTaperStyleViewModel m_Taper;

  private EditableSegmentStyleEnumViewModel m_SegmentStyle;

  private EditableFilletTypeEnumViewModel m_RadiusType;

  private ManagedUI.Interop.EditableDoubleViewModel m_Diameter;

  private ManagedUI.Interop.EditableDoubleViewModel m_TipAngle;

  private ManagedUI.Interop.EditableDoubleViewModel m_FilletRadius;

  private ManagedUI.Interop.EditableDoubleViewModel m_Depth;

  private void DestroyDataGridCellGotFocusCommandProperty()
  {
    // Sets the inherited flag before the notification goes out, so handlers run while it is true.
    m_InPropertyDestroyer = true;
    // ICommand need not implement IDisposable, so the old command is disposed only when it does.
    var oldvalue = m_DataGridCellGotFocusCommand;
    m_DataGridCellGotFocusCommand = null;
    // The field is already null when listeners hear the change, and the old command is not yet
    // disposed, so a listener reading the property gets null rather than a disposed object.
    RaisePropertyChanged(nameof(DataGridCellGotFocusCommand));
    (oldvalue as IDisposable)?.Dispose();
    GC.KeepAlive(this);
  }

  [DisplayName("DataGridCellGotFocusCommand")]
  public ICommand DataGridCellGotFocusCommand
    => m_DataGridCellGotFocusCommand;

  private void DestroyDataGridCellLostFocusCommandProperty()
  {
    m_InPropertyDestroyer = true;
    var oldvalue = m_DataGridCellLostFocusCommand;
    m_DataGridCellLostFocusCommand = null;
    RaisePropertyChanged(nameof(DataGridCellLostFocusCommand));
    (oldvalue as IDisposable)?.Dispose();
    GC.KeepAlive(this);
  }

  [DisplayName("DataGridCellLostFocusCommand")]
  public ICommand DataGridCellLostFocusCommand
    => m_DataGridCellLostFocusCommand;

  private void DestroyThreadedProperty()
  {
    m_InPropertyDestroyer = true;
    var oldvalue = m_Threaded;
    m_Threaded = null;
    RaisePropertyChanged("Threaded");
    // When the field was already null, as on a second call, the notification still goes out but
    // nothing is disposed.
    oldvalue?.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroyTaperProperty()
  {
    m_InPropertyDestroyer = true;
    var oldvalue = m_Taper;
    m_Taper = null;
    RaisePropertyChanged("Taper");
    oldvalue?.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroySegmentStyleProperty()
  {
    m_InPropertyDestroyer = true;
    var oldvalue = m_SegmentStyle;
    m_SegmentStyle = null;
    RaisePropertyChanged("SegmentStyle");
    oldvalue?.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroyRadiusTypeProperty()
  {
    m_InPropertyDestroyer = true;
    var oldvalue = m_RadiusType;
    m_RadiusType = null;
    RaisePropertyChanged("RadiusType");
    oldvalue?.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroyDiameterProperty()
  {
    m_InPropertyDestroyer = true;
    var oldvalue = m_Diameter;
    m_Diameter = null;
    RaisePropertyChanged("Diameter");
    oldvalue?.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroyTipAngleProperty()
  {
    m_InPropertyDestroyer = true;
    var oldvalue = m_TipAngle;
    m_TipAngle = null;
    RaisePropertyChanged("TipAngle");
    oldvalue?.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroyFilletRadiusProperty()
  {
    m_InPropertyDestroyer = true;
    var oldvalue = m_FilletRadius;
    m_FilletRadius = null;
    RaisePropertyChanged("FilletRadius");
    oldvalue?.Dispose();
    GC.KeepAlive(this);
  }

  private void DestroyDepthProperty()
  {
    m_InPropertyDestroyer = true;
    var oldvalue = m_Depth;
    m_Depth = null;
    RaisePropertyChanged("Depth");
    oldvalue?.Dispose();
    GC.KeepAlive(this);
  }

  /// <summary>
  /// The try/finally makes base.Dispose(true) run even though the try returns; with disposing false
  /// only base.Dispose(false) runs.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      try
      {
        // Each Dispose(true) call reaches base.Dispose(true) through the finally, whether or not
        // the flag was already set.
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

  /// <summary>
  /// Adds only a disposal flag to FilletTypeValueViewModel; its Dispose forwards to the base in
  /// both modes from a finally block.
  /// </summary>
  public class EditableFilletTypeEnumViewModel : FilletTypeValueViewModel
  {
    private bool m_IsDisposed;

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

  /// <summary>
  /// Adds only a disposal flag to EditableSegmentStyleBase, whose command, value and value list it
  /// inherits.
  /// </summary>
  public class EditableSegmentStyleEnumViewModel : EditableSegmentStyleBase
  {
    private bool m_IsDisposed;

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

  /// <summary>
  /// Convex is 0, so a default-initialised FilletTypeEnum reads as Convex.
  /// </summary>
  public enum FilletTypeEnum : int
  {
    Concave = 1,
    Convex = 0,
  }

  /// <summary>
  /// EditableSegmentStyleBase casts native ints straight to this type, so 2 becomes Taper and a
  /// value outside 0 to 4 stays an unnamed enum value.
  /// </summary>
  public enum SegmentStyleEnum : int
  {
    Fillet = 3,
    Straight = 0,
    Taper = 2,
    Threaded = 1,
    Tip = 4,
  }
}
