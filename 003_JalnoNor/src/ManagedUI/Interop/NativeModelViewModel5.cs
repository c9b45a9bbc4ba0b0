/*
 * Base view model that wraps a native disassemble-manager pointer and lets derived view models
 * expose it through bindable properties. The pointer lives in a DisassembleManagerHandle. Derived
 * setters register themselves as destroyers: commands in one multicast delegate, editable values
 * in a list. Dispose(true) calls every destroyer with null so each property clears and disposes
 * its own value, then resets the native handle, and finally disposes the observer and native
 * handles. PropertyChanged and ErrorsChanged are raised with this as sender; no errors are ever
 * reported.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Input;

namespace ManagedUI.Interop
{
  [TypeConverter(typeof (ExpandableObjectConverter))]
  public partial class NativeModelViewModel5 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
  {
    private PropertyChangedEventHandler mPropertyChanged;
    private EventHandler<DataErrorsChangedEventArgs> mErrorsChanged;
    /// <summary>
    /// Owns the holder around the native pointer; disposed last in Dispose(true).
    /// </summary>
    protected readonly DisassembleManagerHandle m_spNativeModel;
    private readonly ModelObserverHandle11 m_spModelObserverImpl;
    private bool m_IsDisposed;
    private Action<ICommand> m_CommandDestroyer;
    private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

    public unsafe NativeModelViewModel5(ISolidsDisassembleManager* pNativeModel)
    {
      this.m_spNativeModel = new DisassembleManagerHandle(pNativeModel);
      // The observer handle wraps a null pointer here; this class only disposes it.
      this.m_spModelObserverImpl = new ModelObserverHandle11(null);
    }

    /// <summary>
    /// The native manager, for calls such as NativeModel.OnOKCommand().
    /// </summary>
    protected unsafe ref ISolidsDisassembleManager NativeModel => ref *this.RawNativeModel;

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls do not
      // lose handlers.
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.mPropertyChanged = (PropertyChangedEventHandler) System.Delegate.Combine((System.Delegate) this.mPropertyChanged, (System.Delegate) value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.mPropertyChanged = (PropertyChangedEventHandler) System.Delegate.Remove((System.Delegate) this.mPropertyChanged, (System.Delegate) value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
    {
      this.mPropertyChanged?.Invoke(value0, value1);
    }

    public virtual void RaisePropertyChanged(string propertyName)
    {
      // The sender is always this view model, whatever derived class raises the event.
      this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.mErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) System.Delegate.Combine((System.Delegate) this.mErrorsChanged, (System.Delegate) value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.mErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) System.Delegate.Remove((System.Delegate) this.mErrorsChanged, (System.Delegate) value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
    {
      this.mErrorsChanged?.Invoke(value0, value1);
    }

    public void RaiseErrorsChanged(string propertyName)
    {
      this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    public unsafe ISolidsDisassembleManager* RawNativeModel
    {
      get
      {
        // Reads the pointer from the handle on each access; NativeModel dereferences this value
        // for the command calls.
        ISolidsDisassembleManager* rawNativeModel = this.m_spNativeModel.GetHandle();
        GC.KeepAlive(this);
        return rawNativeModel;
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

    protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
    {
      this.m_PropertyDestroyers.Add((Delegate) setter);
      GC.KeepAlive(this);
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
      // Combine builds one multicast delegate that is invoked in registration order; a duplicate
      // registration is kept as a second entry.
      this.m_CommandDestroyer = (Action<ICommand>) System.Delegate.Combine((System.Delegate) this.m_CommandDestroyer, (System.Delegate) setter);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // Example: with OK, Cancel and Help registered, the single null call runs all three
          // setters in that order, clearing and disposing each command; an exception in one skips
          // the rest.
          Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
          if (commandDestroyer != null)
          {
            commandDestroyer((ICommand) null);
            this.m_CommandDestroyer = (Action<ICommand>) null;
          }
          // DynamicInvoke is needed because the list holds destroyers of different delegate types;
          // an exception from a setter arrives wrapped in TargetInvocationException.
          foreach (Delegate propertyDestroyer in this.m_PropertyDestroyers)
            propertyDestroyer.DynamicInvoke((object) null);
          // Runs after every destroyer, so properties are cleared before the native model is
          // reset.
          this.m_spNativeModel.reset();
          if (!this.m_IsDisposed)
            this.m_IsDisposed = true;
        }
        finally
        {
          // Nested finally blocks dispose the observer handle and then the native handle, even if
          // the steps above or the observer disposal throw.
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
      /// No validation errors are ever reported; RaiseErrorsChanged can still notify listeners.
      /// </summary>
      public virtual bool HasErrors => false;
      public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
  }
}
