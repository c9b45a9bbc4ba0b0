/*
 * Base view model that holds handles to a native chamfer model and a model observer, raises
 * property-change and error-change notifications, and runs registered property destroyers on
 * disposal. Subclasses register parameterless destroyer methods through RegisterPropertyDestroyer.
 * Dispose(true) first invokes them through Destruct, then disposes the observer handle and last
 * the native model handle. Nested finally blocks mean each release is attempted even if an earlier
 * step throws. RawNativeModel reads the native interface pointer through the model handle, and
 * BindSolidEntityReferences wraps a native collection pointer in a managed collection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;

namespace ManagedUI.Interop
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public unsafe partial class ObservableViewModelBase : IViewModelBase, IDisposable
  {
    public static String IsInvalidPropertyName;
    public static String ErrorSeverity;
    public static String WarningSeverity;
    public static String InformationSeverity;
    private PropertyChangedEventHandler m_PropertyChanged;
    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized locks the instance for each add and remove, so concurrent subscriptions
      // cannot lose each other in the read-combine-write of the backing field.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Combine(m_PropertyChanged, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Remove(m_PropertyChanged, value);
      }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
    {
      // The delegate is copied to a local, so an unsubscribe on another thread between the null
      // check and the call cannot lead to invoking null.
      var handler = m_PropertyChanged;
      
      if (handler != null)
      {
        handler(value0, value1);
      }
    }

    public virtual void RaisePropertyChanged(String propertyName)
    {
      // The sender is always this view model, and the name tells bindings which property to
      // re-read.
      raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine(m_ErrorsChanged, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove(m_ErrorsChanged, value);
      }
    }

    [SpecialName]
    protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
    {
      var handler = m_ErrorsChanged;
      
      if (handler != null)
      {
        handler(value0, value1);
      }
    }

    public void RaiseErrorsChanged(String propertyName)
    {
      // Raises ErrorsChanged with DataErrorsChangedEventArgs, the argument type of
      // INotifyDataErrorInfo's error-change signal, for the named property.
      raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    #region members

    protected readonly SolidsChamferManagerHandle m_spNativeModel;
    protected IObservableModelProxy* m_pModelProxy;
    /// <summary>
    /// Subclass destroyer methods set this to true before they clear and notify a property.
    /// </summary>
    protected Boolean m_InPropertyDestroyer;
    private readonly ModelObserverHandle4 m_spModelObserver;

    #endregion

    #region properties

    [Browsable(false)]
    public ISolidsChamferDistanceAndAngleManager* RawNativeModel
    {
      get
      {
        // Reads, through the handle, the interface pointer stored in the first slot of the native
        // holder.
        ISolidsChamferDistanceAndAngleManager* result = m_spNativeModel.GetNativeModel();
        return result;
      }
    }

    #endregion

    #region Destroyer

    private Action m_PropertyDestroyer;

    protected void RegisterPropertyDestroyer(Action destroyer)
    {
      // Skips a destroyer that is already in the invocation list. Delegate equality compares
      // target and method, so registering the same instance's DestroyNameProperty twice leaves one
      // entry, and it runs once.
      if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
      {
        // Delegate.Combine treats a null first argument as empty, so the first registration simply
        // becomes the list.
        m_PropertyDestroyer = (Action) Delegate.Combine(m_PropertyDestroyer, destroyer);
      }
    }

    #endregion

    #region private

    protected void BindSolidEntityReferences(ref JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection field, ISolidEntityReferenceCollection* collection)
    {
      // Assigns a new wrapper around the native collection pointer to the caller's field through
      // ref.
      field = new JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection(collection);
    }

    #endregion

    private bool m_IsDisposed;

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
    {
      if (disposing)
      {
        try
        {
          // Destroyers run first, while the observer and native model handles are still open.
          Destruct();
        }
        finally
        {
          try
          {
            m_spModelObserver.Dispose();
          }
          finally
          {
            try
            {
              m_spNativeModel.Dispose();
            }
            finally
            {
            }
          }
        }
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // Dispose(true) has already done the teardown, so finalization of this object is suppressed.
      GC.SuppressFinalize(this);
    }

      private void Destruct()
      {
          // Runs each registered property destroyer once.
          System.Action destroyer = this.m_PropertyDestroyer;
          this.m_PropertyDestroyer = null;
          // A multicast Invoke runs the destroyers in registration order and stops at the first
          // one that throws, so any later destroyers are not run.
          destroyer?.Invoke();
      }
  }

}
