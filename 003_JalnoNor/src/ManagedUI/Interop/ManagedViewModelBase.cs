namespace ManagedUI.Interop
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using JalnoNor.Interop;
    /// <summary>
    /// ManagedViewModelBase class.
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public partial class ManagedViewModelBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable {
        
        /// <summary>
        /// PropertyChanged backing field.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedBackingField;
        
        /// <summary>
        /// ErrorsChanged backing field.
        /// </summary>
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChangedBackingField;
        
        /// <summary>
        /// The native model.
        /// </summary>
        protected readonly global::NativeModel m_spNativeModel;
        
        /// <summary>
        /// Model observer implementation holder.
        /// </summary>
        private readonly global::NativeModelObserver2 m_spModelObserverImpl;
        
        /// <summary>
        /// Indicates if object disposed.
        /// </summary>
        private bool m_IsDisposed;
        
        /// <summary>
        /// Object command destroyer.
        /// </summary>
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        
        /// <summary>
        /// Properties destroyer list.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers = new System.Collections.Generic.List<System.Delegate>();
        
        public unsafe ManagedViewModelBase(global::ISolidsCircularPatternManager* pNativeModel) {
            this.m_spNativeModel = new global::NativeModel(pNativeModel);
            this.m_spModelObserverImpl = new global::NativeModelObserver2(null);
        }
        
        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref global::ISolidsCircularPatternManager NativeModel => ref *this.RawNativeModel;
        
        /// <summary>
        /// Performs memory free procedures.
        /// </summary>
        private void ManagedViewModelBase_Free_Dispose() {
            // Destroy commands if any available.
            System.Action<System.Windows.Input.ICommand> tempVar;
            tempVar = this.m_CommandDestroyer;
            if ((tempVar != null)) {
                tempVar(null);
                this.m_CommandDestroyer = null;
            }
            // Destroy registered properties.
            System.Collections.Generic.List<System.Delegate>.Enumerator tempVar2 = this.m_PropertyDestroyers.GetEnumerator();
            if (tempVar2.MoveNext()) {
                do {
                    System.Delegate del = tempVar2.Current;
                    object[] args = new object[1];
                    args[0] = null;
                    del.DynamicInvoke(args);
                } while (tempVar2.MoveNext());
            }
            // Reset the model.
            this.m_spNativeModel.reset();
            if (!(this.m_IsDisposed)) {
                this.m_IsDisposed = true;
            }
        }
        
        /// <summary>
        /// Provides the public extended properties access wrapping the notification event
        /// itself.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.PropertyChangedBackingField = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(this.PropertyChangedBackingField, value)));
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.PropertyChangedBackingField = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(this.PropertyChangedBackingField, value)));
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Handles action PropertyChanged.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1) {
            System.ComponentModel.PropertyChangedEventHandler tempDelegate = this.PropertyChangedBackingField;
            if ((tempDelegate != null)) {
                tempDelegate(value0, value1);
            }
        }
        
        /// <summary>
        /// Raises property changed event.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName) {
            this.raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Provides the public extended properties access wrapping the notification event
        /// itself.
        /// </summary>
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.ErrorsChangedBackingField = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Combine(this.ErrorsChangedBackingField, value)));
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.ErrorsChangedBackingField = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Remove(this.ErrorsChangedBackingField, value)));
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Handles action ErrorsChanged.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1) {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> tempDelegate = this.ErrorsChangedBackingField;
            if ((tempDelegate != null)) {
                tempDelegate(value0, value1);
            }
        }
        
        /// <summary>
        /// Raises errors changed event.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName) {
            this.raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Gets the raw pointer access to the underlying native model.
        /// </summary>
        public unsafe global::ISolidsCircularPatternManager* RawNativeModel {
            get {
                global::ISolidsCircularPatternManager* temp = this.m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return temp;
            }
        }
        
        /// <summary>
        /// Provides support for automatic destroyer of the respective property type.
        /// </summary>
        protected void RegisterBoolProperty(System.Action<EditableBoolViewModel> setter) {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Provides support for automatic destroyer of the respective property type.
        /// </summary>
        protected void RegisterStringProperty(System.Action<EditableStringViewModel> setter) {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Provides support for automatic destroyer of the respective property type.
        /// </summary>
        protected void RegisterDoubleProperty(System.Action<EditableDoubleViewModel> setter) {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Provides support for automatic destroyer of the respective property type.
        /// </summary>
        protected void RegisterEntityCollectionProperty(System.Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter) {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Provides support for automatic destroyer of the respective property type.
        /// </summary>
        protected void RegisterIntProperty(System.Action<EditableIntViewModel> setter) {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Provides support for automatic destroyer of the respective property type.
        /// </summary>
        protected void RegisterInstanceCollectionProperty(System.Action<JalnoNor.Interop.SolidInstanceReferenceViewModelCollection> setter) {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Provides support for automatic destroyer of the respective property type.
        /// </summary>
        protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter) {
            this.m_CommandDestroyer = ((System.Action<System.Windows.Input.ICommand>)(global::System.Delegate.Combine(this.m_CommandDestroyer, setter)));
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Sets property based on the native collection.
        /// </summary>
        protected unsafe void BindInstanceCollection(System.Action<JalnoNor.Interop.SolidInstanceReferenceViewModelCollection> setter, global::ISolidInstanceReferenceCollection* collection) {
            setter(new JalnoNor.Interop.SolidInstanceReferenceViewModelCollection(collection));
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Sets property based on the native collection.
        /// </summary>
        protected unsafe void BindEntityCollection(System.Action<JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter, global::ISolidEntityReferenceCollection* collection) {
            setter(new JalnoNor.Interop.SolidEntityReferenceViewModelCollection(collection));
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Destroys all the wrappers created within the instance.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
        protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool A_0) {
            if (A_0) {
                try {
                    this.ManagedViewModelBase_Free_Dispose();
                }
                finally {
                    try {
                        this.m_spModelObserverImpl.Dispose();
                    }
                    finally {
                        try {
                            this.m_spNativeModel.Dispose();
                        }
                        finally {
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Disposes the object.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
