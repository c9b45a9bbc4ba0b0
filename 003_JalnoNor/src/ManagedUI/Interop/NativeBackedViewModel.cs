/*
 * Owns a handle to a native manager pointer and an observer handle, raises PropertyChanged and
 * ErrorsChanged for data binding, and tears subclass properties down in a fixed order. Subclasses
 * register setter delegates: command setters are combined into one multicast delegate, and all
 * others go into a list. Dispose(true) runs Destroy, which calls every registered setter with null
 * and then resets the native handle. It then disposes the observer handle and the model handle in
 * nested finally blocks, so both disposals run even if Destroy throws.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using MCCoreBase.Interop.Chaining;


namespace ManagedUI.Interop
{
  [TypeConverter(typeof (ExpandableObjectConverter))]
  public partial class NativeBackedViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
  {
    private PropertyChangedEventHandler m_PropertyChanged;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    /// <summary>
    /// Created from the constructor's pointer, reset at the end of Destroy and disposed last, after
    /// the observer handle.
    /// </summary>
    protected readonly global::SolidsLoftManagerHandle m_spNativeModel;
    private readonly global::LoftModelObserverHandle m_spModelObserverImpl;
    private bool m_IsDisposed;
    /// <summary>
    /// One multicast delegate; each RegisterCommandDestroyer call adds to it, so a single
    /// invocation runs every command setter in registration order.
    /// </summary>
    private Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// Mixed delegate types share this list, which is why Destroy has to use DynamicInvoke.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

    public unsafe NativeBackedViewModel(global::ISolidsLoftManager* pNativeModel)
    {
      m_spNativeModel = new global::SolidsLoftManagerHandle(pNativeModel);
      // Built around a null pointer; a sink reaches it only through its reset method.
      m_spModelObserverImpl = new global::LoftModelObserverHandle(null);
    }

    /// <summary>
    /// The native manager, for calls such as NativeModel.OnOKCommand().
    /// </summary>
    protected unsafe ref global::ISolidsLoftManager NativeModel => ref *RawNativeModel;

    private void Destroy()
    {
      Action<ICommand> mCommandDestroyer = this.m_CommandDestroyer;
      if (mCommandDestroyer != null)
      {
        // Called with null so each registered setter clears its own property; nulling the field
        // afterwards makes a repeated Destroy skip this step.
        mCommandDestroyer((ICommand) null);
        this.m_CommandDestroyer = (Action<ICommand>) null;
      }
      List<Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator();
      if (enumerator.MoveNext())
      {
        do
        {
          Delegate current = enumerator.Current;
          // One-element argument array holding null, matching the single parameter every
          // registration method here accepts.
          object[] objArray = new object[1]{ (object) null };
          current.DynamicInvoke(objArray);
        }
        while (enumerator.MoveNext());
      }
      // Runs after all properties are cleared, so they are released before the native holder is
      // reset.
      this.m_spNativeModel.reset();
      if (!this.m_IsDisposed)
        this.m_IsDisposed = true;
    }

    private void DestroyNative()
    {
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized takes a lock on this instance for each add and remove.
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Combine((Delegate) this.m_PropertyChanged, (Delegate) value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Remove((Delegate) this.m_PropertyChanged, (Delegate) value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(
      object value0,
      PropertyChangedEventArgs value1)
    {
      // Copied to a local so the handler list can't change between the null check and the call.
      PropertyChangedEventHandler propertyChangedEventHandler = this.m_PropertyChanged;
      if (propertyChangedEventHandler == null)
        return;
      propertyChangedEventHandler(value0, value1);
    }

    public virtual void RaisePropertyChanged(string propertyName) => this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine((Delegate) this.m_ErrorsChanged, (Delegate) value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove((Delegate) this.m_ErrorsChanged, (Delegate) value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
    {
      EventHandler<DataErrorsChangedEventArgs> eventHandler = this.m_ErrorsChanged;
      if (eventHandler == null)
        return;
      eventHandler(value0, value1);
    }

    public void RaiseErrorsChanged(string propertyName) => this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));

    /// <summary>
    /// Reads through the handle each time, so it reflects whatever the handle's holder currently
    /// stores.
    /// </summary>
    public unsafe global::ISolidsLoftManager* RawNativeModel
    {
      get
      {
        global::ISolidsLoftManager* nativeModel = this.m_spNativeModel.GetNativeModel();
        GC.KeepAlive(this);
        return nativeModel;
      }
    }

    protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter)
    {
      this.m_PropertyDestroyers.Add((Delegate) setter);
      GC.KeepAlive(this);
    }

    protected void RegisterStringDestroyer(Action<EditableStringViewModel> setter)
    {
      this.m_PropertyDestroyers.Add((Delegate) setter);
      GC.KeepAlive(this);
    }

    protected void RegisterChainDestroyer(
      Action<ChainReferenceViewModelCollection> setter)
    {
      this.m_PropertyDestroyers.Add((Delegate) setter);
      GC.KeepAlive(this);
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
      // Registering the same setter twice makes it run twice at teardown.
      this.m_CommandDestroyer = (Action<ICommand>) Delegate.Combine((Delegate) this.m_CommandDestroyer, (Delegate) setter);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // Only the true path releases anything; with false this method does nothing.
      if (A_0)
      {
        try
        {
          this.Destroy();
        }
        finally
        {
          try
          {
            this.m_spModelObserverImpl.Dispose();
          }
          finally
          {
            this.m_spNativeModel.Dispose();
          }
        }
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

      /// <summary>
      /// Reports no validation errors unless a subclass overrides these two members.
      /// </summary>
      public virtual bool HasErrors => false;
      public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
  }
}
