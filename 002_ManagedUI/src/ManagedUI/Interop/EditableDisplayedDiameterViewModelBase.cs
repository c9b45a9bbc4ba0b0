using System;
using SysCom = System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using DisplayedDiameterEnum = JalnoNor.ViewModels.SolidsHoleThreadedStyleViewModel.DisplayedDiameterEnum;

namespace ManagedUI.Interop;

/// <summary>
/// Base for the displayed-diameter editor; it owns two value observers besides the inherited native
/// handle and must release them after the base.
/// </summary>
[DebuggerDisplay("{DebuggerDisplay,nq}")]
public abstract class EditableDisplayedDiameterViewModelBase : NativeEditableViewModelBase, IDisposable
{
  #region Constructor/Destructor

  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
    {
      try
      {
        // Observers are reset first so no native callback reaches collections that are being torn
        // down.
        DisposeManaged();
      }
      finally
      {
        try
        {
          // Nested finally blocks make each later release run even when an earlier one throws.
          base.Dispose(true);
        }
        finally
        {
          try
          {
            ((IDisposable)m_spRecentValuesObserver).Dispose();
          }
          finally
          {
            try
            {
              ((IDisposable)m_spStandardValuesObserver).Dispose();
            }
            finally
            {
            }
          }
        }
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

  private unsafe void DisposeManaged()
  {
    // The observer's native target is passed on before reset clears it; after reset the pointer is
    // no longer read.
    Module1.yvm(m_spStandardValuesObserver.op_MemberSelection());
    m_spStandardValuesObserver.reset();
    Module1.yvm(m_spRecentValuesObserver.op_MemberSelection());
    m_spRecentValuesObserver.reset();
    // Guarded so a repeated Dispose leaves the flag set and does not reset it.
    if (!m_IsDisposed)
      m_IsDisposed = true;
  } // end of Dispose

  #endregion

  #region Methods

  void DestroyEnterKeyCommandProperty()
  {
    m_InPropertyDestroyer = true;
    var previous = m_EnterKeyCommand;
    m_EnterKeyCommand = null;
    // Raised while the field is already null so bindings drop the command before it is disposed.
    RaisePropertyChanged("EnterKeyCommand");
    (previous as IDisposable)?.Dispose();
    GC.KeepAlive(this);
  } // end of DestroyProperty

  #endregion

  #region Properties

  [Category("EditableValue"), DisplayName("EnterKeyCommand")]
  public ICommand EnterKeyCommand
  {
    get
    {
      return m_EnterKeyCommand;
    } // end of get
  } // end of property [ICommand EnterKeyCommand]

  [Category("EditableValue"), DisplayName("DeleteCommand")]
  public ICommand DeleteCommand
  {
    get
    {
      return m_DeleteCommand;
    } // end of get
  } // end of property [ICommand DeleteCommand]

  [Category("EditableValue")]
  public virtual DisplayedDiameterEnum Value
  {
    get
    {
      return m_Value;
    } // end of get
    set
    {
      m_Value = value;
    } // end of set
  } // end of property [DisplayedDiameterEnum Value]

  [Category("EditableValue")]
  public bool IsEnabled
  {
    get; set;
  } // end of property bool IsEnabled

  [Category("EditableValue")]
  public bool IsReadOnly
  {
    get; set;
  } // end of property bool IsReadOnly

  [Category("EditableValue")]
  public bool IsHardLocked
  {
    get; set;
  } // end of property bool IsHardLocked

  [Category("EditableValue")]
  public bool IsSoftLocked
  {
    get; set;
  } // end of property bool IsSoftLocked

  [Category("EditableValue")]
  public bool HasSyntaxError
  {
    get; set;
  } // end of property bool HasSyntaxError

  [Category("EditableValue")]
  public bool HasValue
  {
    get; set;
  } // end of property bool HasValue

  [Category("EditableValue")]
  public SysCom.ObservableCollection<DisplayedDiameterEnum> StandardValues
  {
    get
    {
      return m_StandardValues;
    } // end of get
    set
    {
      m_StandardValues = value;
    } // end of set
  } // end of property [ObservableCollection<DisplayedDiameterEnum> StandardValues]

  [Category("EditableValue")]
  public bool UseRecentValues
  {
    get; set;
  } // end of property bool UseRecentValues

  [Category("EditableValue")]
  public bool CanRemoveRecentValues
  {
    get; set;
  } // end of property bool CanRemoveRecentValues

  [Category("EditableValue")]
  public SysCom.ObservableCollection<DisplayedDiameterEnum> RecentValues
  {
    get
    {
      return m_RecentValues;
    } // end of get
    set
    {
      m_RecentValues = value;
    } // end of set
  } // end of property [ObservableCollection<DisplayedDiameterEnum> RecentValues]

  protected virtual string DebuggerDisplay
  {
    get
    {
      // Shown in the debugger as the enum name in braces, for example "{Tap}".
      return ("{" + ((Enum)Value).ToString() + "}");
    } // end of get
  } // end of property [string DebuggerDisplay]

  #endregion

  #region Members

  private bool m_IsDisposed;

  private ICommand m_EnterKeyCommand;

  private ICommand m_DeleteCommand;

  private DisplayedDiameterEnum m_Value;

  private SysCom.ObservableCollection<DisplayedDiameterEnum> m_StandardValues;

  private SysCom.ObservableCollection<DisplayedDiameterEnum> m_RecentValues;

  readonly unsafe NativeEnumValuesObserver m_spStandardValuesObserver;

  readonly unsafe NativeEnumValuesObserver m_spRecentValuesObserver;

  #endregion

  #region CommandHandler

  /// <summary>
  /// Called with a pointer into native memory; implementations must copy what they need before
  /// returning.
  /// </summary>
  protected abstract unsafe void AddCollectionValue(SysCom.ObservableCollection<DisplayedDiameterEnum> collection, NativeLayouts.CollectionValueNativeStruct* spValue);

  protected abstract unsafe void RemoveCollectionValue(SysCom.ObservableCollection<DisplayedDiameterEnum> collection, NativeLayouts.CollectionValueNativeStruct* spValue);

  #endregion
} // end of EditableDisplayedDiameterViewModelBase
