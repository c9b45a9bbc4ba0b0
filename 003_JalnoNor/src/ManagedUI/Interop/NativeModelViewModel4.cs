/*
 * Base view model for a native draft-to-edge manager. It holds a handle to the manager pointer and
 * a second handle built around a null pointer, and it implements property-changed and data-error
 * notification. Derived property setters register destroyers here: commands in one multicast
 * delegate, value and collection setters in a list. Dispose(true) invokes all of them with null,
 * resets the manager handle, and then disposes the second handle and the manager handle. HasErrors
 * is always false and GetErrors always yields nothing, though ErrorsChanged can still be raised.
 */
namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeModelViewModel4: System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        #region Fields
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// The manager handle. RawNativeModel and NativeModel read through it, and it is reset and
        /// then disposed during teardown.
        /// </summary>
        protected readonly global::DraftToEdgeManagerHandle m_spNativeModel;
        private readonly global::NativeReferenceHandle3 m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Teardown invokes this chain once with null and then clears it, so each registered
        /// command setter runs exactly once.
        /// </summary>
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds setters of mixed delegate types, so they can only be called untyped through
        /// DynamicInvoke.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers = new System.Collections.Generic.List<System.Delegate>();
        #endregion
        #region Constructors and Finalizers
        public unsafe NativeModelViewModel4(global::ISolidsDraftToEdgeManager* pNativeModel)
        {
            this.m_spNativeModel = new global::DraftToEdgeManagerHandle(pNativeModel);
            this.m_spModelObserverImpl = new global::NativeReferenceHandle3(null);
        }
        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref global::ISolidsDraftToEdgeManager NativeModel => ref *this.RawNativeModel;
        /// <summary>
        /// Commands are cleared before value properties, and both before the manager handle is
        /// reset.
        /// </summary>
        private unsafe void ReleaseManagedState()
        {
            object[] e;
            System.Action<System.Windows.Input.ICommand> s = this.m_CommandDestroyer;
            if (s != null)
            {
                s.Invoke(null);
                this.m_CommandDestroyer = null;
            }
            // Each destroyer is called with a single null argument. Since a null assignment
            // registers nothing, enumeration never sees the list change underneath it.
            System.Collections.Generic.List<System.Delegate>.Enumerator t = this.m_PropertyDestroyers.GetEnumerator();
            if (t.MoveNext())
            {
                do
                {
                    System.Delegate @as = t.Current;
                    e = new object[]{ null};
                    @as.DynamicInvoke(e);
                }
                while (t.MoveNext());
            }
            // Cleared so that a second disposal does not invoke the destroyers again.
            this.m_PropertyDestroyers.Clear();
            // Resets the manager handle only after all property setters have released their
            // instances.
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }
        private void ReleaseNativeState()
        { 
        }
        #endregion
        #region Methods and Operators
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized takes a lock on this instance for each add and remove, so concurrent
            // subscriptions are not lost.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(this.m_PropertyChanged, value);
                System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(this.m_PropertyChanged, value);
                System.GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // Copying the handler to a local before the null check avoids a race with a concurrent
            // remove.
            System.ComponentModel.PropertyChangedEventHandler e = this.m_PropertyChanged;
            if (e != null)
            {
                e.Invoke(value0, value1);
            }
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Called by every derived setter after the backing field changes, with the property
            // name as a literal string.
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Combine(this.m_ErrorsChanged, value);
                System.GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Remove(this.m_ErrorsChanged, value);
                System.GC.KeepAlive(this);
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> e = this.m_ErrorsChanged;
            if (e != null)
            {
                e.Invoke(value0, value1);
            }
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            // Lets derived code announce a change in errors for a property, even though GetErrors
            // reports none.
            this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        public unsafe global::ISolidsDraftToEdgeManager* RawNativeModel
        {
            get
            {
                // Fetched from the handle on every read. NativeModel dereferences this pointer, so
                // it is only meaningful while the handle still wraps the manager.
                global::ISolidsDraftToEdgeManager* e = m_spNativeModel.GetManager();
                System.GC.KeepAlive(this);
                return e;
            }
        }
        protected void RegisterBoolDestroyer(System.Action<ManagedUI.Interop.EditableBoolViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }
        protected void RegisterStringDestroyer(System.Action<ManagedUI.Interop.EditableStringViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }
        protected void RegisterDoubleDestroyer(System.Action<ManagedUI.Interop.EditableDoubleViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }
        protected void RegisterEntityCollectionDestroyer(System.Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Combines rather than replaces, so every command property gets its own setter in the
        /// chain.
        /// </summary>
        protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
        {
            this.m_CommandDestroyer = (System.Action<System.Windows.Input.ICommand>)System.Delegate.Combine(this.m_CommandDestroyer, setter);
            System.GC.KeepAlive(this);
        }
        protected unsafe void ApplyEntityCollection(System.Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter, global::ISolidEntityReferenceCollection* collection)
        {
            // Each call produces a fresh wrapper, and ownership passes to the property setter that
            // setter reaches.
            setter.Invoke(new JalnoNor.Interop.SolidEntityReferenceViewModelCollection(collection));
            System.GC.KeepAlive(this);
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            // The disposing path releases managed state, then the second handle, then the manager
            // handle. Each later step sits in a finally so that it still runs if an earlier one
            // throws.
            if (A_0)
            {
                try
                {
                    this.ReleaseManagedState();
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
                        { }
                    }
                }
            }
            else
            {
                // On the finalizer path no destroyer or handle is touched.
                this.ReleaseNativeState();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization after full disposal keeps any finalizer from repeating the
            // teardown.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion

        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
