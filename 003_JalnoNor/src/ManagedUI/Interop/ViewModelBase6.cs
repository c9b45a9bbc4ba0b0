/*
 * Holds the native chamfer manager through ChamferManagerHandle and supplies property-change and
 * error notification for the view models built on it. Derived setters register themselves as
 * destroyers: command setters are combined into one multicast delegate, while editable-field and
 * collection setters go into a list. Dispose(true) calls every destroyer with null, which clears
 * and disposes each owned object, then resets the native handle and disposes both handles.
 * Dispose(false) does nothing, and error reporting always says there are none.
 */
#pragma warning disable
#nullable disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using JalnoNor.Interop;

namespace ManagedUI.Interop
{
  [TypeConverter(typeof (ExpandableObjectConverter))]
  public partial class ViewModelBase6 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
  {
    private PropertyChangedEventHandler m_PropertyChanged;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    /// <summary>
    /// Wraps the native manager pointer; RawNativeModel and NativeModel read through it, and
    /// teardown resets and disposes it.
    /// </summary>
    protected readonly ChamferManagerHandle m_spNativeModel;
    /// <summary>
    /// Created over a null pointer and otherwise only disposed, after ReleaseResources.
    /// </summary>
    private readonly NativeReferenceHandle2 m_spModelObserverImpl;
    private bool m_IsDisposed;
    /// <summary>
    /// Multicast of command setters; invoking it once calls each in the order registered.
    /// </summary>
    private Action<ICommand> m_CommandDestroyer;
    private readonly List<Delegate> m_PropertyDestroyers;

    /// <summary>
    /// Must finish before any derived setter runs, because the setters append to
    /// m_PropertyDestroyers and combine into m_CommandDestroyer.
    /// </summary>
    public unsafe ViewModelBase6(ISolidsChamferDistanceAndAngleManager* pNativeModel)
    {
      this.m_spNativeModel = new ChamferManagerHandle(pNativeModel);
      this.m_spModelObserverImpl = new NativeReferenceHandle2(null);
      this.m_PropertyDestroyers = new List<Delegate>();
    }

    /// <summary>
    /// The native manager, for calls such as NativeModel.OnOKCommand().
    /// </summary>
    protected unsafe ref ISolidsChamferDistanceAndAngleManager NativeModel => ref *this.RawNativeModel;

    private unsafe void ReleaseResources()
    {
      Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
      if (commandDestroyer != null)
      {
        // Every command setter receives null, clears its field and disposes the old command. The
        // delegate is then dropped, so a later call skips this step.
        commandDestroyer((ICommand) null);
        this.m_CommandDestroyer = (Action<ICommand>) null;
      }
      // Property setters given null do not register again, so the list is not changed while this
      // loop enumerates it.
      foreach (Delegate propertyDestroyer in this.m_PropertyDestroyers)
        propertyDestroyer.DynamicInvoke((object) null);
      // The native handle is reset only after every owned object has been cleared.
      this.m_spNativeModel.reset();
      if (this.m_IsDisposed)
        return;
      this.m_IsDisposed = true;
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized add and remove lock on the instance, so concurrent subscriptions do not lose
      // handlers in the Combine/Remove read-modify-write.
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
    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Copying the field to a local means a handler removed on another thread after the null
      // check cannot cause a null invocation.
      PropertyChangedEventHandler propertyChanged = this.m_PropertyChanged;
      if (propertyChanged == null)
        return;
      propertyChanged(sender, e);
    }

    public virtual void RaisePropertyChanged(string propertyName)
    {
      this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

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
    protected virtual void raise_ErrorsChanged(
      object sender,
      DataErrorsChangedEventArgs e)
    {
      EventHandler<DataErrorsChangedEventArgs> errorsChanged = this.m_ErrorsChanged;
      if (errorsChanged == null)
        return;
      errorsChanged(sender, e);
    }

    public void RaiseErrorsChanged(string propertyName)
    {
      this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    public unsafe ISolidsChamferDistanceAndAngleManager* RawNativeModel
    {
      get
      {
        ISolidsChamferDistanceAndAngleManager* managerPtr = this.m_spNativeModel.GetChamferManager();
        GC.KeepAlive(this);
        return managerPtr;
      }
    }

    protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
    {
      this.m_PropertyDestroyers.Add((Delegate) setter);
      GC.KeepAlive(this);
    }

    protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
    {
      this.m_PropertyDestroyers.Add((Delegate) setter);
      GC.KeepAlive(this);
    }

    protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
    {
      this.m_PropertyDestroyers.Add((Delegate) setter);
      GC.KeepAlive(this);
    }

    protected void RegisterCollectionPropertyDestroyer(Action<SolidEntityReferenceViewModelCollection> setter)
    {
      this.m_PropertyDestroyers.Add((Delegate) setter);
      GC.KeepAlive(this);
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
      this.m_CommandDestroyer = (Action<ICommand>) Delegate.Combine((Delegate) this.m_CommandDestroyer, (Delegate) setter);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The setter receives a new collection wrapper over the given pointer; passing it through the
    /// property setter registers it for teardown.
    /// </summary>
    protected unsafe void SetEntityCollection(
      Action<SolidEntityReferenceViewModelCollection> setter,
      ISolidEntityReferenceCollection* collection)
    {
      setter(new SolidEntityReferenceViewModelCollection(collection));
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          this.ReleaseResources();
        }
        finally
        {
          // Nested finally blocks release the observer handle and then the native model handle
          // even if an earlier step throws.
          try
          {
            ((IDisposable) this.m_spModelObserverImpl).Dispose();
          }
          finally
          {
            ((IDisposable) this.m_spNativeModel).Dispose();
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
      /// INotifyDataErrorInfo is satisfied with no errors: HasErrors is false and GetErrors returns
      /// an empty sequence for any name, though RaiseErrorsChanged can still fire the event.
      /// </summary>
      public virtual bool HasErrors => false;
      public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
  }
}
