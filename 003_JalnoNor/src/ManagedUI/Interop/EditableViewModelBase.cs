namespace ManagedUI.Interop
  {
   using System;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Windows.Input;

   using JalnoNor.Interop;
   using MCCoreBase.Interop;
   using MCCoreBase.Interop.Chaining;

    /// <summary>
    /// An implementation of the INotifyPropertyChanged interface.
    /// </summary>
   [TypeConverter(typeof(ExpandableObjectConverter))]
   public partial class EditableViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
   {

    #region Fields

    /// <summary>
    /// Event handler delegate for when a property value is changed.
    /// </summary>
    private PropertyChangedEventHandler m_PropertyChanged;

    /// <summary>
    /// Event handler delegate for when the validation errors change.
    /// </summary>
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

    /// <summary>
    /// Handle of the native model.
    /// </summary>
    protected readonly SolidsExtrudeManagerHandle m_spNativeModel;

    /// <summary>
    /// Handle of the native model observer.
    /// </summary>
    private readonly ModelObserverHandle12 m_spModelObserverImpl;

    /// <summary>
    /// Dispose boolean that indicate if the object is disposed or not.
    /// </summary>
    private bool m_IsDisposed;

    /// <summary>
    /// Setters that clear the commands on dispose.
    /// </summary>
    private Action<ICommand> m_CommandDestroyer;

    /// <summary>
    /// Setters that clear the properties on dispose.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

    #endregion // Fields

    public unsafe EditableViewModelBase(ISolidsExtrudeManager* pNativeModel)
    {
      m_spNativeModel = new SolidsExtrudeManagerHandle(pNativeModel);
      m_spModelObserverImpl = new ModelObserverHandle12(null);
    }

    /// <summary>
    /// The native manager, for calls such as NativeModel.OnOKCommand().
    /// </summary>
    protected unsafe ref ISolidsExtrudeManager NativeModel => ref *RawNativeModel;

    #region Event Notification

    /// <summary>
    /// Notification event fired when a property value is changed.
    /// </summary>
    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized locks on this instance, so adding and removing handlers from several threads
      // does not lose a subscription.
      [MethodImplAttribute(MethodImplOptions.Synchronized)]
      add
      {
        m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
        GC.KeepAlive(this);
      }
      [MethodImplAttribute(MethodImplOptions.Synchronized)]
      remove
      {
        m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Raises the PropertyChanged event (generated through the RaisePropertyChanged(null) method call).
    /// </summary>
    protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
    {
      // Copying the delegate first means a handler removed on another thread between the check and
      // the call cannot cause a null call.
      PropertyChangedEventHandler eh = m_PropertyChanged;
      if (eh != null)
      {
        eh(value0, value1);
      }
    }

    /// <summary>
    /// Raises the PropertyChanged event.
    /// </summary>
    /// <param name="propertyName">Name of the property that changed</param>
    public virtual void RaisePropertyChanged(string propertyName)
    {
      // A null or empty name is passed through unchanged; WPF reads that as all properties having
      // changed.
      raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Notification event fired when the validation errors of a property change.
    /// </summary>
    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
    {
      [MethodImplAttribute(MethodImplOptions.Synchronized)]
      add
      {
        m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
        GC.KeepAlive(this);
      }
      [MethodImplAttribute(MethodImplOptions.Synchronized)]
      remove
      {
        m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Raises the ErrorsChanged event.
    /// </summary>
    protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
    {
      EventHandler<DataErrorsChangedEventArgs> eh = m_ErrorsChanged;
      if (eh != null)
      {
        eh(value0, value1);
      }
    }

    /// <summary>
    /// Raises the ErrorsChanged event.
    /// </summary>
    /// <param name="propertyName">Name of the property whose errors changed</param>
    public void RaiseErrorsChanged(string propertyName)
    {
      raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    #endregion // Event Notification

    #region Properties
    /// <summary>
    /// Gets the native model pointer.
    /// </summary>
    public unsafe ISolidsExtrudeManager* RawNativeModel
    {
      get
      {
        // The handle must not be disposed yet; after Dispose the pointer read here is not meant
        // for use.
        ISolidsExtrudeManager* r_model = this.m_spNativeModel.GetNativeModel();
        GC.KeepAlive(this);
        return r_model;
      }
    }
    #endregion // Properties

    #region Protected

    #region Methods Used By Dispose Pattern
    
    /// <summary>
    /// Clears the commands and properties and releases the native handles.
    /// </summary>
    /// <param name="is_disposing">True when called from Dispose, false when finalizing.</param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1) ] bool is_disposing)
    {
      if (is_disposing)
      {
        try
        {
          // Command destroyers are combined into one multicast delegate, so a single call with
          // null clears every registered command.
          if (m_CommandDestroyer != null)
          {
            m_CommandDestroyer(null);
            // Cleared so a second Dispose does not run the destroyers again.
            m_CommandDestroyer = null;
          }
          // Property destroyers are stored as Delegate of mixed types, so DynamicInvoke with a
          // single null argument is used to call each one.
          foreach (var item in m_PropertyDestroyers)
          {
            item.DynamicInvoke(new object[] { null });
          }
          // The properties are cleared first, and disposed through their setters, before the
          // native model they wrap is released.
          m_spNativeModel.reset();
          if (!m_IsDisposed)
          {
            m_IsDisposed = true;
          }
        }
        finally
        {
          // The nested finally blocks make sure both handles are disposed, the observer before the
          // model, even if an earlier step throws.
          try
          {
            m_spModelObserverImpl.Dispose();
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
      else
      {
        try
        {
        }
        finally
        {
        }
      }
    }
        #endregion // Methods Used By Dispose Pattern

    #region Methods

    /// <summary>
    /// Remembering the property Destroyers
    /// </summary>
    protected void RegisterBoolSetter(Action<EditableBoolViewModel> setter)
    {
      // Called from the property setters on each non-null assignment; the list keeps growing and
      // is never cleared.
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Remembering the property Destroyers
    /// </summary>
    protected void RegisterStringSetter(Action<EditableStringViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Remembering the property Destroyers
    /// </summary>
    protected void RegisterDoubleSetter(Action<EditableDoubleViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Remembering the property Destroyers
    /// </summary>
    protected void RegisterEntityCollectionSetter(Action<SolidEntityReferenceViewModelCollection> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Remembering the property Destroyers
    /// </summary>
    protected void RegisterChainCollectionSetter(Action<ChainReferenceViewModelCollection> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Remembering the Command Destroyers
    /// </summary>
    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
      // Delegate.Combine with a null first argument returns the setter itself, so the first
      // registration needs no special case.
      m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Wraps the native entity collection and hands it to the setter.
    /// </summary>
    protected unsafe void SetEntityCollection(Action<SolidEntityReferenceViewModelCollection> setter, ISolidEntityReferenceCollection* collection)
    {
      // The wrapper is created around the native collection pointer and given to the setter, which
      // then owns it and disposes it when it is replaced.
      setter(new SolidEntityReferenceViewModelCollection(collection));
      GC.KeepAlive(this);
    }
    #endregion // Methods
    #endregion // Protected

    #region Public

    #region Methods Used By Dispose Pattern

    /// <summary>
    /// Public implementation of Dispose pattern callable by consumers.
    /// </summary> 
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    public void Dispose()
    {
      Dispose(true);
      // Finalization is suppressed after a full Dispose(true), because the handles have already
      // been released.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    #endregion // Methods Used By Dispose Pattern

    #endregion // Public

      public virtual bool HasErrors => false;
      public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
  } // End of the EditableViewModelBase
} // End of the ManagedUI.Interop
