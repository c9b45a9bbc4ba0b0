/*
 * Base for view models backed by a native ISolidsHoleCustomStyle held in a CustomStyleHandle,
 * alongside a ModelObserverHandle2. It raises PropertyChanged and ErrorsChanged from delegates
 * updated under an instance lock, builds segment collections over native collections, and keeps a
 * list of subclass destroyers. Dispose(true) runs the destroyers, then disposes the observer
 * handle and then the model handle, each in a finally.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop;

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class ViewModelBase : IViewModelBase, IDisposable
{
  // Fields
  public static string IsInvalidPropertyName;
  public static string ErrorSeverity;
  public static string WarningSeverity;
  public static string InformationSeverity;
  private PropertyChangedEventHandler m_PropertyChangedHandler;
  private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
  protected readonly CustomStyleHandle m_spNativeModel;
  protected unsafe IObservableModelProxy* m_pModelProxy;
  protected bool m_InPropertyDestroyer;
  private readonly ModelObserverHandle2 m_spModelObserver;
  private bool m_IsDisposed;
  /// <summary>
  /// Destroyers combined here run in registration order when ReleaseModel invokes them.
  /// </summary>
  private Action m_PropertyDestroyer;

  // Properties
  [Browsable(false)]
  public unsafe ISolidsHoleCustomStyle* RawNativeModel
  {
    get
    {
      // Reads the interface pointer from the handle's holder; this object stays reachable until
      // the read is done.
      var result = m_spNativeModel.GetNative();
      GC.KeepAlive(this);
      return result;
    }
  }

  /// <summary>
  /// With disposing false nothing is released here.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      // If a destroyer throws, the finally blocks still dispose both handles before the exception
      // leaves.
      try
      {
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

  // Events
  public virtual event PropertyChangedEventHandler PropertyChanged
  {
    // The instance lock makes combining and storing one step per caller.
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
    m_PropertyChangedHandler?.Invoke(sender, e);
  }

  public virtual void RaisePropertyChanged(string propertyName)
  {
    // Passes this as sender; subclasses can change delivery by overriding raise_PropertyChanged.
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

  protected void RegisterPropertyDestroyer(Action destroyer)
  {
    // Delegate.Combine with a null list returns the destroyer itself; later ones are appended
    // unless LastIndexOf finds an equal delegate already present.
    if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
    {
      m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
    }
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Replaces whatever the caller's field held with a new collection over the native pointer, built
  /// with no proxy wrapping; the caller owns disposing any collection the field held before.
  /// </summary>
  protected unsafe void CreateSegmentCollection(ref JalnoNor.ViewModels.SolidsHoleCustomSegmentViewModelCollection field, ISolidsHoleCustomSegmentCollection* collection)
  {
    field = new JalnoNor.ViewModels.SolidsHoleCustomSegmentViewModelCollection(collection);
  }

   private void ReleaseModel()
   {
      // Runs each registered property destroyer once.
      System.Action destroyer = this.m_PropertyDestroyer;
      // Taking and clearing the list first means a repeated Dispose(true) runs no destroyer.
      this.m_PropertyDestroyer = null;
      destroyer?.Invoke();
   }
}
