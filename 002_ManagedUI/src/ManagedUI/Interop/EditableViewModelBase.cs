/*
 * Base for editable view models backed by a native IEditableSegmentStyleEnum model held in an
 * EditableSegmentStyleHandle. It raises PropertyChanged and ErrorsChanged from stored delegates,
 * exposes the native model through RawNativeModel, and collects property destroyers that
 * subclasses register. Dispose(true) runs those destroyers, then disposes the model observer
 * handle and finally the native model handle, each step in a finally so a throwing step does not
 * skip the later ones.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop;

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class EditableViewModelBase : IViewModelBase, IDisposable
{
  // Fields
  public static string IsInvalidPropertyName;
  public static string ErrorSeverity;
  public static string WarningSeverity;
  public static string InformationSeverity;
  private PropertyChangedEventHandler m_PropertyChangedHandler;
  private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
  protected readonly EditableSegmentStyleHandle m_spNativeModel;
  protected unsafe IObservableModelProxy* m_pModelProxy;
  protected bool m_InPropertyDestroyer;
  private readonly EditableModelObserverHandle m_spModelObserver;
  private bool m_IsDisposed;
  /// <summary>
  /// Multicast delegate holding every registered destroyer; ReleaseModel takes it and clears it.
  /// </summary>
  private Action m_PropertyDestroyer;

  // Properties
  public virtual bool HasErrors
  {
    [return: MarshalAs(UnmanagedType.U1)]
    get;
  }

  public bool IsInvalid
  {
    [return: MarshalAs(UnmanagedType.U1)]
    get;
  }

  [Browsable(false)]
  public unsafe ISolidsHoleCustomStyle.IEditableSegmentStyleEnum* RawNativeModel
  {
    get
    {
      var result = m_spNativeModel.GetNative();
      GC.KeepAlive(this);
      return result;
    }
  }

  // Events
  public virtual event PropertyChangedEventHandler PropertyChanged
  {
    // Synchronized locks on this instance, so concurrent adds and removes cannot lose a handler
    // between reading and writing the field.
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
  protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
  {
    // The ?. reads the field once, so with no subscribers nothing happens and no exception is
    // thrown.
    m_PropertyChangedHandler?.Invoke(sender, e);
  }

  public virtual void RaisePropertyChanged(string propertyName)
  {
    raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
  }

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
  protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
  {
    m_ErrorsChangedHandler?.Invoke(sender, e);
  }

  public void RaiseErrorsChanged(string propertyName)
  {
    raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
  }

  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      try
      {
        // Runs first, so child destroyers raise their notifications before the observer and native
        // model handles are disposed.
        ReleaseModel();
      }
      finally
      {
        try
        {
          ((IDisposable)m_spModelObserver).Dispose();
        }
        finally
        {
          ((IDisposable)m_spNativeModel).Dispose();
        }

      }
    }
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

  protected void RegisterPropertyDestroyer(Action destroyer)
  {
    // Delegates compare by target and method, so registering the same bound method twice adds it
    // only once.
    if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
    {
      m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
    }
    GC.KeepAlive(this);
  }

   private void ReleaseModel()
   {
      // Runs each registered property destroyer once.
      System.Action destroyer = this.m_PropertyDestroyer;
      // Cleared before invoking, so a repeated Dispose(true), or one started from inside a
      // destroyer, finds null and runs nothing.
      this.m_PropertyDestroyer = null;
      destroyer?.Invoke();
   }
}
