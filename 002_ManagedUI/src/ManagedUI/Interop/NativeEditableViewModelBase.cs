/*
 * Base class for editable view models bound to a native IEditableDisplayedDiameterEnum. It keeps
 * PropertyChanged and ErrorsChanged subscribers in private delegate fields behind instance-locked
 * accessors and raises them through overridable raise_ methods. Subclasses register property
 * destroyers. Dispose(true) runs them once, then disposes the model observer and then the native
 * handle, each step in a finally block so that a failure does not skip the later releases.
 */
#pragma warning disable CA2213
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop;

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class NativeEditableViewModelBase : IViewModelBase, IDisposable
{
  public static string IsInvalidPropertyName;

  #region Events

  public static string ErrorSeverity;

  public static string WarningSeverity;

  public static string InformationSeverity;

  public virtual event PropertyChangedEventHandler PropertyChanged
  {
    // Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
    // subscriber while the delegates are combined.
    [MethodImpl(MethodImplOptions.Synchronized)]
    add
    {
      m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
      GC.KeepAlive(this);
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove
    {
      m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
  {
    // Copying the field first means a concurrent unsubscribe cannot leave null between the check
    // and the invoke.
    var handler = m_PropertyChangedHandler;
    handler?.Invoke(value0, value1);
  } // end of raise_PropertyChanged

  #endregion

  #region Methods

  public virtual void RaisePropertyChanged(string propertyName)
  {
    raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
  } // end of RaisePropertyChanged

  #endregion

  #region Properties

  public virtual bool HasErrors
  {
    get;
  } // end of property bool HasErrors

  #endregion

  #region Events

  public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
  {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add
    {
      m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
      GC.KeepAlive(this);
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove
    {
      m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
  {
    var handler = m_ErrorsChangedHandler;
    handler?.Invoke(value0, value1);
  } // end of raise_ErrorsChanged

  #endregion

  #region Methods
  #region IEditableValueViewModelGen

  public void RaiseErrorsChanged(string propertyName)
  {
    raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
  } // end of RaiseErrorsChanged

  #endregion
  #endregion

  #region Properties
  #region IEditableValueViewModelGen

  public bool IsInvalid
  {
    get;
  } // end of property bool IsInvalid

  #endregion

  [Browsable(false)]
  public unsafe ISolidsHoleThreadedStyle.IEditableDisplayedDiameterEnum* RawNativeModel
  {
    get
    {
      // Reads the first slot of the handle's holder, which is only meaningful while
      // m_spNativeModel is undisposed; KeepAlive keeps this instance, and with it the handle,
      // reachable until the pointer has been read.
      var pointer = m_spNativeModel.GetNativePointer();
      GC.KeepAlive(this);
      return pointer;
    } // end of get
  } // end of property [ISolidsHoleThreadedStyle.IEditableDisplayedDiameterEnum* RawNativeModel]

  #endregion

  #region Constructor/Destructor

  protected void RegisterPropertyDestroyer(Action destroyer)
  {
    // Duplicates are skipped because delegates compare equal when their target and method match.
    // For example, registering A, then B, then A again leaves the list as A, B.
    if ((m_PropertyDestroyer == null) || (Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
      m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
    GC.KeepAlive(this);
  } // end of RegisterPropertyDestroyer

  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
    {
      try
      {
        // Destroyers run first, while the native model is still alive; the observer and then the
        // native handle are released after them.
        DisposeManaged();
      }
      finally
      {
        try
        {
          ((IDisposable)m_spModelObserver).Dispose();
        }
        finally
        {
          try
          {
            ((IDisposable)m_spNativeModel).Dispose();
          }
          finally
          {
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
      }
    }
  } // end of Dispose

  /// <summary>
  /// SuppressFinalize after Dispose(true) stops any finalizer from running the cleanup a second
  /// time.
  /// </summary>
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  } // end of Dispose

  #endregion

  #region Members

  private event PropertyChangedEventHandler m_PropertyChangedHandler;

  private event EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

  protected readonly NativeDiameterEnumHandle m_spNativeModel;

  protected unsafe IObservableModelProxy* m_pModelProxy;

  /// <summary>
  /// Each property destroyer in a derived class sets this flag to mark that teardown has begun;
  /// nothing in this class resets it.
  /// </summary>
  protected bool m_InPropertyDestroyer;

  private readonly NativeDiameterEnumObserver m_spModelObserver;

  private bool m_IsDisposed;

  /// <summary>
  /// Multicast list of teardown actions, filled by RegisterPropertyDestroyer and emptied by
  /// DisposeManaged.
  /// </summary>
  private Action m_PropertyDestroyer;

  #endregion

    private void DisposeManaged()
    {
        // Runs each registered property destroyer once.
        System.Action destroyer = this.m_PropertyDestroyer;
        // The field is cleared before the call, so a second Dispose, or a destroyer that re-enters
        // Dispose, finds null and runs nothing.
        this.m_PropertyDestroyer = null;
        destroyer?.Invoke();
    }
} // end of NativeEditableViewModelBase
