/*
 * Base class for view models that wrap a native ISolidsHoleThreadedStyle pointer. The constructor
 * places the pointer in a NativeStyleHandle and creates a NativeStyleObserver with no target.
 * PropertyChanged and ErrorsChanged subscribers live in private delegate fields behind
 * instance-locked accessors. Derived classes register property destroyers, and Dispose(true) runs
 * them once, then disposes the observer and the handle.
 */
#pragma warning disable CA2213
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop;

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class NativeViewModelBase : IViewModelBase, IDisposable
{
  public static string IsInvalidPropertyName;

  #region Events

  public static string ErrorSeverity;

  public static string WarningSeverity;

  public static string InformationSeverity;

  public virtual event PropertyChangedEventHandler PropertyChanged
  {
    // Each accessor locks on this instance, which keeps the read-combine-write of the delegate
    // field atomic.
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
    // The local copy keeps the invoked list fixed even if a handler unsubscribes during the call.
    var handler = m_PropertyChangedHandler;
    handler?.Invoke(value0, value1);
  } // end of raise_PropertyChanged

  #endregion

  #region Methods

  public virtual void RaisePropertyChanged(string propertyName)
  {
    raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
  } // end of RaisePropertyChanged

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

  #region Properties

  [Browsable(false)]
  public unsafe ISolidsHoleThreadedStyle* RawNativeModel
  {
    get
    {
      // The handle's first holder slot contains the pointer given to the constructor, so this
      // returns pNativeModel for as long as the holder is intact.
      var pointer = m_spNativeModel.GetNativePointer();
      GC.KeepAlive(this);
      return pointer;
    } // end of get
  } // end of property [ISolidsHoleThreadedStyle* RawNativeModel]

  #endregion

  #region Constructor/Destructor

  protected void RegisterPropertyDestroyer(Action destroyer)
  {
    // A destroyer already in the invocation list, compared by target and method, is not added
    // again, so each property is torn down at most once per dispose.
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
        // Nested finally blocks keep the order fixed (destroyers, then m_spModelObserver, then
        // m_spNativeModel), and a throw from one step still lets the later steps run.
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
      // When A_0 is false, nothing is released at this level.
      try
      {
      }
      finally
      {
      }
    }
  } // end of Dispose

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  } // end of Dispose

  #endregion

  #region Methods
  #region IEditableValueViewModelGen

  public void RaiseErrorsChanged(string propertyName)
  {
    raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
  } // end of RaiseErrorsChanged

  #endregion

  #endregion

  #region Members

  private event PropertyChangedEventHandler m_PropertyChangedHandler;

  private event EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

  /// <summary>
  /// Owns the holder for the native style pointer; it is disposed last in Dispose(true).
  /// </summary>
  protected readonly NativeStyleHandle m_spNativeModel;

  protected unsafe IObservableModelProxy* m_pModelProxy;

  /// <summary>
  /// Derived destroyers set this to true before they clear a child property.
  /// </summary>
  protected bool m_InPropertyDestroyer;

  private readonly NativeStyleObserver m_spModelObserver;

  private bool m_IsDisposed;

  private Action m_PropertyDestroyer;

  #endregion

  public unsafe NativeViewModelBase(ISolidsHoleThreadedStyle* pNativeModel)
  {
    // Wraps the raw pointer in a holder allocated through Module1.NewHolder.
    m_spNativeModel = new NativeStyleHandle(pNativeModel);
    // The observer starts with a null target pointer.
    m_spModelObserver = new NativeStyleObserver(null);
  }

    private void DisposeManaged()
    {
        // Runs each registered property destroyer once.
        System.Action destroyer = this.m_PropertyDestroyer;
        // The field is nulled before the call, so a later Dispose finds no destroyers left to run.
        this.m_PropertyDestroyer = null;
        destroyer?.Invoke();
    }
} // end of NativeViewModelBase
