/*
 * Serves as the base for view models over a native ISolidsHoleAxisManager. It uses the same
 * ownership, notification and teardown scheme as the surfaces manager base, but adds typed
 * Register methods for bool, double, int, string, orientation, chain and entity-reference
 * sub-view-models. The manager handle stores the pointer in its holder's first slot, and
 * RawNativeModel reads it back on each access. Dispose(true) nulls every registered command and
 * sub-view-model setter before resetting the manager handle and disposing both handles.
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

    [global::System.ComponentModel.TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public partial class SolidsHoleAxisManagerBaseViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {

        /// <summary>
        /// Only the destroyer list is created here; the handles stay null. The pointer constructor
        /// chains to this one, so the list exists before any derived setter registers.
        /// </summary>
        public SolidsHoleAxisManagerBaseViewModel() {
            m_PropertyDestroyers = new List<Delegate>();
        }

        public unsafe SolidsHoleAxisManagerBaseViewModel(global::ISolidsHoleAxisManager* pNativeModel) : this() {
            m_spNativeModel = new SolidsHoleAxisManagerHandle(pNativeModel);
            m_spModelObserverImpl = new SolidsHoleAxisObserverHandle(null);
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref global::ISolidsHoleAxisManager NativeModel => ref *this.RawNativeModel;

        /// <summary>
        /// get() dereferences the holder's first slot, so the returned pointer reflects the
        /// handle's current contents on each read.
        /// </summary>
        public unsafe global::ISolidsHoleAxisManager* RawNativeModel {
            get {
                var _result = m_spNativeModel.get();
                GC.KeepAlive(this);
                return _result;
            }
        }

        private PropertyChangedEventHandler __PropertyChanged;
        private EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> __ErrorsChanged;

        public virtual event PropertyChangedEventHandler PropertyChanged {
            // Delegate.Combine returns a new delegate, and Synchronized serializes add and remove
            // on this instance, so concurrent subscribers are not lost.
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
            // Reading the field once into a local means a concurrent unsubscribe cannot null it
            // between the check and the call.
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
        /// All typed Register methods append to one List of Delegate, so a single loop in
        /// DestroyReferencedObjects can reach setters with different parameter types.
        /// </summary>
        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterOrientationPropertyDestroyer(Action<SolidsHoleAxisManagerViewModel.EditableOrientationViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterChainPropertyDestroyer(Action<MCCoreBase.Interop.Chaining.ChainReferenceViewModelCollection> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterEntityReferencesDestroyer(Action<MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Command setters are combined into one multicast delegate. Invocation order follows
        /// registration order, so commands assigned in earlier constructors come first.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter) {
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Readonly and assigned only in the parameterless constructor, which every constructor
        /// here reaches.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        public void Dispose() {
            Dispose(true);
            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        protected readonly SolidsHoleAxisManagerHandle m_spNativeModel;
        private readonly SolidsHoleAxisObserverHandle m_spModelObserverImpl;

        // Protected implementation of Dispose pattern. 
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // With disposing false nothing happens here; the two handle types each have a
            // finalizer of their own.
            if (disposing) {
                try {
                    DestroyReferencedObjects();
                } finally {
                    // Nested finally blocks make sure the manager handle is disposed even if
                    // clearing references or disposing the observer handle throws.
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
                // Each registered command setter runs once with null: the property becomes null,
                // PropertyChanged fires, and an IDisposable command is disposed.
                m_CommandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (var item in m_PropertyDestroyers) {
                // DynamicInvoke passes a single null argument through reflection, which fits each
                // setter whatever sub-view-model type it takes.
                item.DynamicInvoke(new object[] { null });
            }
            // The manager handle is reset only after every command and sub-view-model setter has
            // run.
            m_spNativeModel.reset();
            if (!this.m_IsDisposed) {
                this.m_IsDisposed = true;
            }
        }

        /// <summary>
        /// No validation is performed: HasErrors is always false, and GetErrors returns an empty
        /// array for any name, null included.
        /// </summary>
        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
