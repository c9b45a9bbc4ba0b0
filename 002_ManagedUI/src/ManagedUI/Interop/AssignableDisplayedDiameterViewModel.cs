/*
 * Editable view model for DisplayedDiameterEnum that adds an assign-value command, which takes an
 * enum member's name as a string. Native collection items become enum values by reading their
 * leading int. Dispose marks the instance and then defers to
 * EditableDisplayedDiameterViewModelBase.
 */
#pragma warning disable CA2213
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using DisplayedDiameterEnum = JalnoNor.ViewModels.SolidsHoleThreadedStyleViewModel.DisplayedDiameterEnum;

namespace ManagedUI.Interop;

public partial class AssignableDisplayedDiameterViewModel : EditableDisplayedDiameterViewModelBase
{
  #region Members

  private bool m_IsDisposed;

  private ICommand m_AssignValueCommand;

  #endregion
  #region Command handlers

  void DestroyAssignValueCommandProperty()
  {
    m_InPropertyDestroyer = true;
    var previous = m_AssignValueCommand;
    m_AssignValueCommand = null;
    RaisePropertyChanged("AssignValueCommand");
    (previous as IDisposable)?.Dispose();
    GC.KeepAlive(this);
  } // end of DestroyProperty

  #endregion

  #region Properties
  #region Command handlers

  [Browsable(false), DisplayName("AssignValueCommand")]
  public ICommand AssignValueCommand
  {
    get
    {
      return m_AssignValueCommand;
    } // end of get
  } // end of property ICommand AssignValueCommand

  /// <summary>
  /// This auto-property has its own backing field and does not touch the base class's m_Value. Any
  /// code that reads the virtual Value, such as the base DebuggerDisplay, sees this field.
  /// </summary>
  public override DisplayedDiameterEnum Value
  {
    get; set;
  } // end of property DisplayedDiameterEnum Value

  #endregion
  #endregion

  #region Command handler methods

  private void OnAssignValueCommand(string value)
  {
    // Parses by member name: "Tap" gives DisplayedDiameterEnum.Tap, and Enum.Parse also accepts a
    // numeric string such as "2". A null value throws ArgumentNullException, and an unknown name
    // throws ArgumentException.
    Value = (DisplayedDiameterEnum)Enum.Parse(DisplayedDiameterEnum.Tap.GetType(), value);
    GC.KeepAlive(this);
  } // end of OnAssignValueCommand

  # endregion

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
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<DisplayedDiameterEnum> collection, NativeLayouts.CollectionValueNativeStruct* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((DisplayedDiameterEnum)(*(int*)spValue));
        }

        /// <summary>
        /// If a value appears more than once, only its first occurrence is removed; a value that is
        /// not present leaves the collection unchanged.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<DisplayedDiameterEnum> collection, NativeLayouts.CollectionValueNativeStruct* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((DisplayedDiameterEnum)(*(int*)spValue));
        }
} // end of AssignableDisplayedDiameterViewModel
