/*
 * Declares two holder classes, each keeping a native holder allocated through Module1.NewHolder,
 * and a view-model base for a second native manager type that uses them the way
 * NativeModelViewModelBase4 uses its holders. ChamferTwoDistanceHandle reads the manager pointer
 * from the holder's first slot and can reset it through Module1.mrl. ObserverHandle is created
 * over null in this document and can be reset through Module1.mrz.
 * ChamferTwoNativeModelViewModelBase forwards change notification and records setter delegates. On
 * Dispose(true) it replays those setters with null, resets the manager handle, then disposes the
 * observer handle and the manager handle in that order.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

public sealed partial class ChamferTwoDistanceHandle : System.IDisposable
{
  /// <summary>
  /// Allocates the holder and stores the pointer it wraps in its first slot.
  /// </summary>
  public unsafe ChamferTwoDistanceHandle(void* p)
  {
     // The returned holder address is cast to the layout type here; GetHandle later reinterprets
     // the same address as a pointer to the interface pointer.
     this.pPtr = (App.NativeLayouts.sh*)Module1.NewHolder(p);
  }

  /// <summary>
  /// Passed by ref to Module1.FreeHolder on disposal, which lets that call update this field.
  /// </summary>
  private unsafe App.NativeLayouts.sh* pPtr;
  
  public unsafe ISolidsChamferTwoDistanceManager* GetHandle()
  {
    // Reads the first pointer-sized slot of the holder; pPtr must point at a live holder, as it
    // does between construction and disposal.
    var l_return = *(ISolidsChamferTwoDistanceManager**)pPtr;
    System.GC.KeepAlive(this);
    return l_return;
  }
  
  [System.Runtime.CompilerServices.SpecialName]
  public unsafe ISolidsChamferTwoDistanceManager* op_MemberSelection()
  {
    // Same single read as GetHandle.
    var l_return = *(ISolidsChamferTwoDistanceManager**)pPtr;
    System.GC.KeepAlive(this);
    return l_return;
  }
  
  public unsafe void reset()
  {
    // Hands the holder to Module1.mrl; ChamferTwoNativeModelViewModelBase calls this before
    // disposing the handle.
    Module1.mrl(pPtr);
    System.GC.KeepAlive(this);
  }
  
  /// <summary>
  /// Releases the unmanaged referenced objects.
  /// </summary>
  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) // NOTE: DO NOT change accessibility of this method! If changed Dispose pattern will be broken.
  {
    // Both branches reach an identical FreeHolder call, so the flag picks the helper but not the
    // effect.
    if (disposing)
    {
      ssy();
    }
    else
    {
      ssx();
    }

  }

  public void Dispose()
  {
    this.Dispose(true);
    // Skips any finalizer once explicit disposal has run.
    System.GC.SuppressFinalize(this);
    System.GC.KeepAlive(this);
  }

  private unsafe void ssy()
  {
    // Frees the native holder once.
    global::Module1.FreeHolder(ref this.pPtr);
  }

  private unsafe void ssx()
  {
    // Frees the native holder once.
    global::Module1.FreeHolder(ref this.pPtr);
  }
}

public sealed partial class ObserverHandle : System.IDisposable
{
  /// <summary>
  /// Allocates the holder and stores the pointer it wraps in its first slot.
  /// </summary>
  public unsafe ObserverHandle(void* p)
  {
     // ChamferTwoNativeModelViewModelBase passes null, so in that use the holder wraps a null
     // pointer.
     this.pPtr = (App.NativeLayouts.MapleSlot*)Module1.NewHolder(p);
  }

  /// <summary>
  /// Plays the same ref-passing role as the pointer field of ChamferTwoDistanceHandle.
  /// </summary>
  private unsafe App.NativeLayouts.MapleSlot* pPtr;
  
  public unsafe void reset(ManagedUI.Interop.sj* ptr)
  {
    // Passes both the holder and the replacement pointer to Module1.mrz.
    Module1.mrz(pPtr, ptr);
    System.GC.KeepAlive(this);
  }

  /// <summary>
  /// Releases the unmanaged referenced objects.
  /// </summary>
  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) // NOTE: DO NOT change accessibility of this method! If changed Dispose pattern will be broken.
  {
    // As in ChamferTwoDistanceHandle, either branch ends in the same FreeHolder call.
    if (disposing)
    {
      sta();
    }
    else
    {
      ssz();
    }

  }

  public void Dispose()
  {
    this.Dispose(true);
    System.GC.SuppressFinalize(this);
    System.GC.KeepAlive(this);
  }

  private unsafe void sta()
  {
    // Frees the native holder once.
    global::Module1.FreeHolder(ref this.pPtr);
  }

  private unsafe void ssz()
  {
    // Frees the native holder once.
    global::Module1.FreeHolder(ref this.pPtr);
  }
}

namespace ManagedUI.Interop
{
  /// <summary>
  /// View model object corresponding to native object of type <c>SolidsChamferTwoDistanceManager</c>.
  /// </summary>
  [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public partial class ChamferTwoNativeModelViewModelBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
  {
    /// <summary>
    /// Backing delegate for PropertyChanged, written only under the instance lock taken by the
    /// accessors.
    /// </summary>
    private PropertyChangedEventHandler spPropertyChanged;
    
    public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        this.spPropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(this.spPropertyChanged, value);
        System.GC.KeepAlive(this);
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        this.spPropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(this.spPropertyChanged, value);
        System.GC.KeepAlive(this);
      }
    }
    
    [SpecialName]
    protected virtual void raise_PropertyChanged(
      object value0,
      System.ComponentModel.PropertyChangedEventArgs value1)
    {
      PropertyChangedEventHandler lh_event;
      lh_event = this.spPropertyChanged;
      // Invokes the local copy, so a handler removed concurrently cannot leave a null delegate
      // between the check and the call.
      lh_event?.Invoke(value0, value1);
    }
    
    /// <summary>
    /// Raises property changed event for property <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="propertyName">Name of the property.</param>
    public virtual void RaisePropertyChanged(string propertyName)
    {
      // Raises the event with the view model itself as sender.
      this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    
    private System.EventHandler<DataErrorsChangedEventArgs> spErrorsChanged;
    
    public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        this.spErrorsChanged = (System.EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Combine(this.spErrorsChanged, value);
        System.GC.KeepAlive(this);
      }
      
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        this.spErrorsChanged = (System.EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Remove(this.spErrorsChanged, value);
        System.GC.KeepAlive(this);
      }
    }
    
    [SpecialName]
    protected virtual void raise_ErrorsChanged(
      object value0,
      System.ComponentModel.DataErrorsChangedEventArgs value1)
    {
      EventHandler<DataErrorsChangedEventArgs> lh_event;
      lh_event = this.spErrorsChanged;
      // Same local-copy invoke as raise_PropertyChanged.
      lh_event?.Invoke(value0, value1);
    }
    
    /// <summary>
    /// Raises errors changed event for property <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="propertyName">Name of the property.</param>
    public void RaiseErrorsChanged(string propertyName)
    {
      this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }
    
    /// <summary>
    /// Gets the raw native interface pointer.
    /// </summary>
    /// <returns>The raw interface pointer.</returns>
    public unsafe global::ISolidsChamferTwoDistanceManager* RawNativeModel
    {
      get
      {
        // Reads through ChamferTwoDistanceHandle.GetHandle on each access; nothing is cached in
        // the view model.
        var l_return = this.m_spNativeModel.GetHandle();
        System.GC.KeepAlive(this);
        return l_return;
      }
    }
    
    protected readonly global::ChamferTwoDistanceHandle m_spNativeModel;
    private readonly global::ObserverHandle m_spModelObserverImpl;

    public unsafe ChamferTwoNativeModelViewModelBase(global::ISolidsChamferTwoDistanceManager* pNativeModel)
    {
      // The manager pointer is kept only inside the handle.
      this.m_spNativeModel = new global::ChamferTwoDistanceHandle(pNativeModel);
      // Observer handle built over null; disposed before the manager handle in Dispose(true).
      this.m_spModelObserverImpl = new global::ObserverHandle(null);
    }

    /// <summary>
    /// The native manager, for calls such as NativeModel.OnOKCommand().
    /// </summary>
    protected unsafe ref global::ISolidsChamferTwoDistanceManager NativeModel => ref *this.RawNativeModel;
    private bool m_IsDisposed;
    private Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// Holds entries of differing Action&lt;T&gt; types, invoked late-bound with a null argument at
    /// teardown.
    /// </summary>
    private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers =
      new System.Collections.Generic.List<System.Delegate>();
    
    /// <summary>
    /// Releases the unmanaged referenced objects.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) // NOTE: DO NOT change accessibility of this method! If changed Dispose pattern will be broken.
    {
      // Same order as NativeModelViewModelBase4: clear the setters, dispose the observer handle,
      // then dispose the manager handle, each later step in the finally of the one before.
      if (disposing)
      {
        try
        {
          this.UnregisterEventHandlers_Generated();
        }
        finally
        {
          try
          {
            this.m_spModelObserverImpl.Dispose();
          }
          finally
          {
            try
            {
              this.m_spNativeModel.Dispose();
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
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
    
    protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
    {
      // Duplicates are kept, and each entry runs once per teardown.
      this.m_PropertyDestroyers.Add(setter);
      System.GC.KeepAlive(this);
    }
    
    protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
    {
      this.m_PropertyDestroyers.Add(setter);
      System.GC.KeepAlive(this);
    }
    
    protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
    {
      this.m_PropertyDestroyers.Add(setter);
      System.GC.KeepAlive(this);
    }
    
    protected void RegisterCollectionPropertyDestroyer(Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter)
    {
      this.m_PropertyDestroyers.Add(setter);
      System.GC.KeepAlive(this);
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
      // Combine appends, so command setters run in registration order.
      this.m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(this.m_CommandDestroyer, setter);
      System.GC.KeepAlive(this);
    }
    
    protected unsafe void SetCollectionProperty(
      Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter,
      global::ISolidEntityReferenceCollection* collection)
    {
      // A collection object is created even for a null pointer, so the setter always gets a
      // non-null value.
      setter.Invoke(new JalnoNor.Interop.SolidEntityReferenceViewModelCollection(collection));
      System.GC.KeepAlive(this);
    }

    private void UnregisterEventHandlers_Generated()
    {
      // Commands first, then property setters, then the manager handle reset: the handle is reset
      // only after every managed property has been set to null.
      this.m_CommandDestroyer?.Invoke(null);
      this.m_CommandDestroyer = null;
      foreach (var lh_handler in this.m_PropertyDestroyers)
      {
        // Late-bound call that binds null to each setter's single parameter, whatever its type.
        lh_handler.DynamicInvoke(new object[] { null });
      }
      this.m_spNativeModel.reset();
      if (false == this.m_IsDisposed)
      {
        this.m_IsDisposed = true;
      }
    }

      /// <summary>
      /// Reports no errors; GetErrors below returns an empty array for any name.
      /// </summary>
      public virtual bool HasErrors => false;
      public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
  }
}
