/*
 * Owns a handle to a native ISolidsFromSurfacesManager pointer and supplies the change
 * notification, error reporting and teardown that derived view models build on. Derived setters
 * register themselves here. Dispose(true) calls each of them with null, then resets and disposes
 * the native handles, using finally blocks so a failure in one step does not skip the later ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Input;
using JalnoNor.Interop;

namespace ManagedUI.Interop {
    using App.NativeLayouts;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;
    using System.Windows.Input;
    using MCCoreBase.ViewModels.Entity;

    [global::System.ComponentModel.TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public partial class SolidsFromSurfacesManagerBaseViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {

        /// <summary>
        /// Reads the pointer from the handle on every access rather than caching it, so callers see
        /// whatever the handle currently holds.
        /// </summary>
        public unsafe global::ISolidsFromSurfacesManager* RawNativeModel {
            get {
                var _result = m_spNativeModel.get();
                GC.KeepAlive(this);
                return _result;
            }
        }

        private PropertyChangedEventHandler __PropertyChanged;
        private EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> __ErrorsChanged;

        public virtual event PropertyChangedEventHandler PropertyChanged {
            // Synchronized locks the instance for add and remove, so concurrent subscriptions
            // cannot overwrite each other's Combine result.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.__PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Combine(this.__PropertyChanged, value); GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.__PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Remove(this.__PropertyChanged, value); GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1) {
            // Copies the field to a local before the null check, so an unsubscribe on another
            // thread between the check and the call cannot cause a null invocation.
            var e = this.__PropertyChanged;
            if ((e != null)) {
                e(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName) {
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.__ErrorsChanged = (EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Combine(this.__ErrorsChanged, value); GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.__ErrorsChanged = (EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Remove(this.__ErrorsChanged, value); GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1) {
            var e = this.__ErrorsChanged;
            if ((e != null)) {
                e(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName) {
            this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The three typed Register methods all append to the same list, which lets one loop null
        /// out sub-view-models of different types.
        /// </summary>
        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterEntityReferencesDestroyer(Action<EntityReferenceViewModelCollection> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Commands share one multicast delegate instead. Combine appends, so disposal calls the
        /// setters in registration order, with commands assigned in earlier constructors first.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter) {
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        public void Dispose() {
            Dispose(true);
            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        protected readonly global::SolidsFromSurfacesHandle m_spNativeModel;
        private readonly NativeObjectHandle m_spModelObserverImpl;

        public unsafe SolidsFromSurfacesManagerBaseViewModel(global::ISolidsFromSurfacesManager* pNativeModel) {
            m_spNativeModel = new global::SolidsFromSurfacesHandle(pNativeModel);
            m_spModelObserverImpl = new NativeObjectHandle(null);
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref global::ISolidsFromSurfacesManager NativeModel => ref *RawNativeModel;

        // Protected implementation of Dispose pattern. 
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Only the disposing path releases anything; with disposing false this method releases
            // nothing.
            if (disposing) {
                try {
                    DestroyReferencedObjects();
                } finally {
                    // The observer handle is disposed before the manager handle, and the nested
                    // finally makes the manager handle's Dispose run even if an earlier step
                    // throws.
                    try {
                        m_spModelObserverImpl.Dispose();
                    } finally {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        private void DestroyReferencedObjects() {
            if (m_CommandDestroyer != null) {
                // Invoking with null runs every registered command setter once. Each command
                // property becomes null, PropertyChanged fires for it, and the old command is
                // disposed if it is IDisposable.
                m_CommandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (var item in m_PropertyDestroyers) {
                // DynamicInvoke passes null through reflection, which works for any reference-type
                // parameter regardless of the setter's declared type.
                item.DynamicInvoke(new object[] { null });
            }
            // The handle is reset only after commands and sub-view-models are cleared, so their
            // setters run while the manager pointer is still held.
            m_spNativeModel.reset();
            if (!this.m_IsDisposed) {
                this.m_IsDisposed = true;
            }
        }

        /// <summary>
        /// No validation errors are ever reported: HasErrors is false, and GetErrors returns an
        /// empty sequence for any property name, including null.
        /// </summary>
        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
