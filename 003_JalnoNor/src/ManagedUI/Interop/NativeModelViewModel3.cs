/*
 * A base view model that holds a native Boolean manager reference and raises the change and error
 * notifications that bindings subscribe to. Derived setters register themselves here: command
 * setters join one multicast delegate, and bool, string and entity-reference setters go into a
 * shared list. Dispose(true) calls all of them with null to clear and dispose the members, then
 * resets and disposes the native references. HasErrors returns false and GetErrors returns an
 * empty array unless a derived class overrides them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Input;
   
   namespace ManagedUI.Interop
  {
    /// <summary>
    /// ExpandableObjectConverter lets property-grid style editors expand this object's public
    /// properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NativeModelViewModel3 : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
      private PropertyChangedEventHandler m_PropertyChanged;
      private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
      /// <summary>
      /// Built from the constructor pointer, read by RawNativeModel, reset in DestroyMembers and
      /// disposed last.
      /// </summary>
      protected readonly global::NativeModelReference m_spNativeModel;
      /// <summary>
      /// Created over null here and disposed during Dispose(true), before the model reference.
      /// </summary>
      private readonly global::NativeTargetBinding m_spModelObserverImpl;
      private bool m_IsDisposed;
      private Action<ICommand> m_CommandDestroyer;
      /// <summary>
      /// Typed as Delegate because the setters take different parameter types; they are called
      /// through DynamicInvoke.
      /// </summary>
      private readonly List<Delegate> m_PropertyDestroyers;

      public unsafe NativeModelViewModel3(global::ISolidsBooleanManager* pNativeModel)
      {
        m_spNativeModel = new global::NativeModelReference(pNativeModel);
        m_spModelObserverImpl = new global::NativeTargetBinding(null);
        m_PropertyDestroyers = new List<Delegate>();
      }

      /// <summary>
      /// The native manager, for calls such as NativeModel.OnOKCommand().
      /// </summary>
      protected unsafe ref global::ISolidsBooleanManager NativeModel => ref *RawNativeModel;

      /// <summary>
      /// Order: command setters first, then the other setters in registration order, then the
      /// native model reset.
      /// </summary>
      private void DestroyMembers()
      {
        Action<ICommand> commandDestroyer = m_CommandDestroyer;
        if (commandDestroyer != null)
        {
          // One call reaches every registered command setter, each of which assigns null and
          // disposes its old command.
          commandDestroyer(null);
          // Cleared so a later call skips the commands. The list below is kept, but its setters
          // find their fields already null and do nothing.
          m_CommandDestroyer = null;
        }
        foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
        {
          // Null does not trigger registration in the setters, so the list is not modified during
          // the foreach, which would otherwise throw.
          propertyDestroyer.DynamicInvoke(new object[] { null });
        }
        m_spNativeModel.reset();
        if (!m_IsDisposed)
        {
          m_IsDisposed = true;
        }
      }

      public virtual event PropertyChangedEventHandler PropertyChanged
      {
        // Synchronized locks this instance, so concurrent subscriptions do not lose a combined
        // handler.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
GC.KeepAlive(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
GC.KeepAlive(this);
        }
      }
      protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
      {
        // Copying to a local means a handler removed on another thread between the check and the
        // call cannot cause a null invocation.
        PropertyChangedEventHandler d = m_PropertyChanged;
if (d != null) d(value0, value1);
      }
                ///<summary>Method to allow derived types to call raise_</summary>
      public virtual void RaisePropertyChanged(System.String propertyName)
      {
        raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }

      public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
GC.KeepAlive(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
GC.KeepAlive(this);
        }
      }
      protected virtual void raise_ErrorsChanged(Object value0, DataErrorsChangedEventArgs value1)
      {
        EventHandler<DataErrorsChangedEventArgs> d = m_ErrorsChanged;
if (d != null) d(value0, value1);
      }
      public void RaiseErrorsChanged(System.String propertyName)
      {
        raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
      }

      public unsafe global::ISolidsBooleanManager* RawNativeModel
      {
        get
        {
          // Returns whatever pointer the reference currently holds; after teardown resets it, this
          // value may no longer be the original manager.
          global::ISolidsBooleanManager* nativeModel = m_spNativeModel.GetModel();
          GC.KeepAlive(this);
          return nativeModel;
        }
      }

      protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
      {
        // All three Register…Destroyer helpers share this one list, so teardown runs them together
        // in the order they were added.
        m_PropertyDestroyers.Add(setter);
        GC.KeepAlive(this);
      }

      protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter)
      {
        m_PropertyDestroyers.Add(setter);
        GC.KeepAlive(this);
      }

      protected void RegisterEntityReferencesDestroyer(Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter)
      {
        m_PropertyDestroyers.Add(setter);
        GC.KeepAlive(this);
      }

      protected void RegisterCommandDestroyer(Action<ICommand> setter)
      {
        // += builds a multicast delegate, so one null call in DestroyMembers reaches every command
        // setter.
        m_CommandDestroyer += setter;
        GC.KeepAlive(this);
      }

      protected unsafe void InitializeEntityReferences(Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter, global::ISolidEntityReferenceCollection* collection)
      {
        // The collection is built over the pointer given, which can be null, and handed to the
        // setter so the setter registers it.
        setter(new JalnoNor.Interop.SolidEntityReferenceViewModelCollection(collection));
        GC.KeepAlive(this);
      }

      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose(bool disposing)
      {
        // The finalizer path does nothing, so managed members and native references are released
        // only through Dispose(true).
        if (disposing)
        {
          try
          {
            DestroyMembers();
          }
          finally
          {
            // The nested finally blocks make the observer and model disposals run even if an
            // earlier step throws.
            try
            {
              m_spModelObserverImpl.Dispose();
            }
            finally
            {
              m_spNativeModel.Dispose();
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

        /// <summary>
        /// The virtual defaults report no validation errors.
        /// </summary>
        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    };
  }; //ManagedUI.Interop
