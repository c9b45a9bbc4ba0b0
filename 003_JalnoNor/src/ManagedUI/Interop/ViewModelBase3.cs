/*
 * Base view model that wraps a native manager pointer and raises property-change and error
 * notifications for binding. The pointer constructor stores that pointer in a NativeModelHandle3
 * holder and creates an observer holder around a null pointer. RawNativeModel and NativeModel read
 * the pointer back from that holder. Derived properties register setter delegates. Dispose(true)
 * calls each setter with null so the values are released, then resets the native model and frees
 * both holders.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Collections.Concurrent;
using System.IO.Compression;
using System.Xaml;
using System.Windows.Input;
using MCCoreBase.ViewModels.Entity;


namespace ManagedUI.Interop
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class ViewModelBase3 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
  {
    // event handlers

    private PropertyChangedEventHandler m_PropertyChanged;
    /// <summary>
    /// Backing delegates for the two events. They are combined and removed under the instance lock
    /// and copied to a local before being raised.
    /// </summary>
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

    /// <summary>
    /// This variable stores the value of the native object that this managed
    /// object wraps, if this managed object is the owner.
    /// </summary>
    protected readonly NativeModelHandle3 m_spNativeModel = null;
    private readonly NativeModelObserverHandle4 m_spModelObserverImpl = null;

    private bool m_IsDisposed = false;
    /// <summary>
    /// One multicast delegate holds every registered command setter, so a single call with null
    /// clears all of them.
    /// </summary>
    private Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// Setters of several delegate types are kept here as plain Delegate and run in the order they
    /// were registered.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

    /// <summary>
    /// No native holders are created here, so both handle fields stay null.
    /// </summary>
    public ViewModelBase3()
    {
    }

    public unsafe ViewModelBase3(ISolidsFindHolesManager* pNativeModel)
    {
      m_spNativeModel = new NativeModelHandle3(pNativeModel);
      // The observer holder is allocated zeroed and has null in its first slot, so no observer is
      // attached at construction.
      m_spModelObserverImpl = new NativeModelObserverHandle4(null);
    }

    /// <summary>
    /// The native manager, for calls such as NativeModel.OnOKCommand().
    /// </summary>
    protected unsafe ref ISolidsFindHolesManager NativeModel => ref *this.RawNativeModel;

    #region raise property-changed and errors-changed
    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized locks on this instance, so concurrent subscribes and unsubscribes cannot lose
      // a handler while the delegate is being rebuilt.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
        GC.KeepAlive(this);
      }
    }

    //  Raise the event
    [SpecialName()]
    protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
    {
      // The handler is read into a local first, so a handler removed on another thread after the
      // null check cannot cause a null invocation.
      var e = m_PropertyChanged;
      if (e != null)
        e(value0, value1);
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
        m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
        GC.KeepAlive(this);
      }
    }

    //  Raise the event
    [SpecialName()]
    protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
    {
      var e = m_ErrorsChanged;
      if (e != null)
        e(value0, value1);
    }
    public void RaiseErrorsChanged(string propertyName)
    {
      raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }
    #endregion

    #region public ISolidsFindHolesManager* RawNativeModel
    public unsafe ISolidsFindHolesManager* RawNativeModel
    {
      get
      {
        unsafe
        {
          // GetNativeModel returns the pointer kept in the holder's first slot. KeepAlive keeps
          // this object reachable until that read finishes.
          var ret = m_spNativeModel.GetNativeModel();
          GC.KeepAlive(this);
          return ret;
        }
      }
    }
    #endregion

    protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }
    protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }
    protected void RegisterEntityReferencesDestroyer(Action<EntityReferenceViewModelCollection> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterOperationTypeDestroyer(Action<JalnoNor.Interop.SolidsFindHolesManagerViewModel.EditableOperationTypeViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterSelectionMethodDestroyer(Action<JalnoNor.Interop.SolidsFindHolesManagerViewModel.EditableSelectionMethodViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterColorMethodDestroyer(Action<JalnoNor.Interop.SolidsFindHolesManagerViewModel.EditableColorMethodViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
      // If the same setter is registered twice, it runs twice at disposal.
      m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
      GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Only a true argument releases anything; with false this method does nothing.
      if (disposing)
      {
        try
        {
          {
            var d = m_CommandDestroyer;
            if (d != null)
            {
              // Calling the combined delegate with null runs every command setter. A setter that
              // registers only for non-null values does not register itself again here. Clearing
              // the field afterwards stops a second Dispose(true) from running the setters again.
              d(null);
              m_CommandDestroyer = null;
            }
            foreach (var d2 in m_PropertyDestroyers)
            {
              // DynamicInvoke passes null as the single argument. If a setter throws, the
              // exception arrives wrapped in a TargetInvocationException and the remaining setters
              // and the reset are skipped. The finally blocks still free both holders.
              d2.DynamicInvoke(new object[] { null });
            }
          }
          // The reset happens before the holders are freed, while the pointer slot is still
          // allocated.
          m_spNativeModel.reset();
          if (!m_IsDisposed)
          {
            m_IsDisposed = true;
          }
        }
        finally
        {
          // The nesting makes sure the native holder is freed even if disposing the observer
          // holder throws.
          try
          {
            (m_spModelObserverImpl as IDisposable).Dispose();
          }
          finally
          {
            try
            {
              (m_spNativeModel as IDisposable).Dispose();
            }
            finally
            {
            }
          }
        }
      }
    }

    #region public void Dispose()
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    #endregion

      /// <summary>
      /// Validation never reports errors: HasErrors is always false, and GetErrors returns an empty
      /// sequence for any property name.
      /// </summary>
      public virtual bool HasErrors => false;
      public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
  }
}
