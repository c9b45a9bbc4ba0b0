/*
 * Exposes a segment style choice as a SegmentStyleEnum value that AssignValueCommand sets by name.
 * It keeps an observable list of values in step with native items by reading each item's leading
 * int.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop;

public class EditableSegmentStyleBase : SegmentStyleValueViewModelBase
{
  private bool m_IsDisposed;

  private ICommand m_AssignValueCommand;

  private void DestroyAssignValueCommandProperty()
  {
    // Same clear, notify, then dispose order as the other destroyers.
    m_InPropertyDestroyer = true;
    var oldvalue = m_AssignValueCommand;
    m_AssignValueCommand = null;
    RaisePropertyChanged(nameof(AssignValueCommand));
    (oldvalue as IDisposable)?.Dispose();
    GC.KeepAlive(this);
  }

  [DisplayName("AssignValueCommand")]
  [Browsable(false)]
  public ICommand AssignValueCommand
    => m_AssignValueCommand;

  public override JalnoNor.ViewModels.SolidsHoleCustomSegmentViewModel.SegmentStyleEnum Value { get; set; }

  private void OnAssignValueCommand(string value)
  {
    // Enum.Parse matches member names case-sensitively, so "Taper" sets Taper; a numeric string
    // such as "2" also yields Taper, an unknown name throws ArgumentException and null throws
    // ArgumentNullException.
    Value = (JalnoNor.ViewModels.SolidsHoleCustomSegmentViewModel.SegmentStyleEnum)Enum.Parse(typeof(JalnoNor.ViewModels.SolidsHoleCustomSegmentViewModel.SegmentStyleEnum), value);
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
        /// <summary>
        /// Casts the item's leading int to the enum; Add keeps duplicates, so the same style can
        /// appear twice.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsHoleCustomSegmentViewModel.SegmentStyleEnum> collection, NativeLayouts.NativeSegmentStyleItem* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((JalnoNor.ViewModels.SolidsHoleCustomSegmentViewModel.SegmentStyleEnum)(*(int*)spValue));
        }

        /// <summary>
        /// Remove takes out only the first matching value and does nothing if the value is absent.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsHoleCustomSegmentViewModel.SegmentStyleEnum> collection, NativeLayouts.NativeSegmentStyleItem* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((JalnoNor.ViewModels.SolidsHoleCustomSegmentViewModel.SegmentStyleEnum)(*(int*)spValue));
        }
}
