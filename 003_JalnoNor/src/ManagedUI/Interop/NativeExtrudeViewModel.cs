/*
 * Base view model for a native extrude manager. It owns a handle to the manager pointer and a
 * second handle created around a null pointer. It raises property-changed and data-error events,
 * and it keeps the teardown callbacks that derived property setters register. Derived setters call
 * the Register methods. Dispose(true) then invokes every command and property destroyer with null,
 * resets the model handle, and disposes the observer handle and the model handle in that order. No
 * data errors are reported: HasErrors is false and GetErrors yields an empty sequence.
 */
namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeExtrudeViewModel: System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        #region Fields
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Owns the holder around the manager pointer. RawNativeModel reads through it, and
        /// teardown first resets it and then disposes it.
        /// </summary>
        protected readonly global::NativeModelPointer2 m_spNativeModel;
        private readonly global::NativeObserverPointer m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// A multicast delegate of command setters. Invoking it once with null clears every
        /// registered command property in registration order.
        /// </summary>
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        /// <summary>
        /// Destroyers of different delegate types share this list, which is why teardown calls them
        /// through DynamicInvoke rather than a typed Invoke.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers = new System.Collections.Generic.List<System.Delegate>();
        #endregion
        #region Constructors and Finalizers
        public unsafe NativeExtrudeViewModel(global::ISolidsDraftToExtrudeManager* pNativeModel)
        {
            this.m_spNativeModel = new global::NativeModelPointer2(pNativeModel);
            // Created around a null pointer; this class only disposes it.
            this.m_spModelObserverImpl = new global::NativeObserverPointer(null);
        }
        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref global::ISolidsDraftToExtrudeManager NativeModel => ref *this.RawNativeModel;
        private unsafe void ReleaseManagedState()
        {
            object[] e;
            // The chain is copied to a local, invoked, then detached. Nulling the field keeps a
            // second disposal from invoking the command setters again.
            System.Action<System.Windows.Input.ICommand> s = this.m_CommandDestroyer;
            if (s != null)
            {
                s.Invoke(null);
                this.m_CommandDestroyer = null;
            }
            // Each destroyer receives a one-element array holding null, which DynamicInvoke passes
            // as the setter's value. A setter given null registers nothing, so the list is not
            // changed while it is being enumerated, which would otherwise throw
            // InvalidOperationException.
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
            // Runs only after every destroyer has finished, and before the handle itself is
            // disposed in Dispose(bool).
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
            // Synchronized locks on this instance, so concurrent subscribers cannot lose each
            // other's Combine or Remove result.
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
            // Reading the field once into a local means a handler removed on another thread
            // between the check and the call cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler e = this.m_PropertyChanged;
            if (e != null)
            {
                e.Invoke(value0, value1);
            }
        }
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Every property notification names this view model as its sender.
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
            this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Reads the manager pointer from the model handle on each call instead of caching it, so
        /// it reflects the handle's state after reset.
        /// </summary>
        public unsafe global::ISolidsDraftToExtrudeManager* RawNativeModel
        {
            get
            {
                global::ISolidsDraftToExtrudeManager* e = m_spNativeModel.GetNativeModel();
                System.GC.KeepAlive(this);
                return e;
            }
        }
        /// <summary>
        /// The four typed Register methods differ only in parameter type and append to one list. A
        /// property set twice with non-null values therefore appears twice.
        /// </summary>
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
        protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
        {
            // Delegate.Combine with a null chain returns setter itself, so the first registration
            // simply starts the chain.
            this.m_CommandDestroyer = (System.Action<System.Windows.Input.ICommand>)System.Delegate.Combine(this.m_CommandDestroyer, setter);
            System.GC.KeepAlive(this);
        }
        protected unsafe void ApplyEntityCollection(System.Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter, global::ISolidEntityReferenceCollection* collection)
        {
            // Creates a new wrapper on every call, even when collection is null, and hands it to
            // setter. The receiving property then registers it and disposes whatever it replaces.
            setter.Invoke(new JalnoNor.Interop.SolidEntityReferenceViewModelCollection(collection));
            System.GC.KeepAlive(this);
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            // The nested finally blocks keep the three steps independent. An exception from
            // ReleaseManagedState still lets the observer handle and then the model handle be
            // disposed.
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
                // The finalizer path leaves the managed members and handles alone, since they may
                // already have been finalized.
                this.ReleaseNativeState();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization after full disposal keeps any finalizer from running
            // teardown a second time.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion

        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
