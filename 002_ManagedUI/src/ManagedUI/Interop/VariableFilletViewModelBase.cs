/*
 * Wraps native holder pointers for a variable fillet manager in two sealed disposable handles,
 * with a view model base built on top of them. VariableFilletNativeHandle reads the manager
 * pointer from the first slot of its holder; VariableFilletObserverHandle supports only reset and
 * disposal. Both handles free their holder through Module1.FreeHolder. VariableFilletViewModelBase
 * owns one of each, exposes the manager pointer, raises PropertyChanged and ErrorsChanged, and
 * keeps a de-duplicated chain of property destroyers. Its Dispose(true) runs that chain, then
 * disposes the observer handle and then the model handle.
 */
#pragma warning disable CS1591

public sealed partial class VariableFilletNativeHandle : global::System.IDisposable
{
    
    /// <summary>
    /// Points at a native holder block whose first pointer-sized slot holds the manager pointer, as
    /// GetModel reads it.
    /// </summary>
    private unsafe global::NativeLayouts.NativeTundra* pPtr;
    
    public unsafe global::ISolidsVariableFilletManager* GetModel()
    {
        // Reads through pPtr as a pointer to a pointer. pPtr must be non-null and still allocated,
        // or this reads invalid memory.
        global::ISolidsVariableFilletManager* returnValue = *( (global::ISolidsVariableFilletManager**)(this.pPtr));
        global::System.GC.KeepAlive(this);
        return returnValue;
    }
    
    /// <summary>
    /// SpecialName on op_MemberSelection gives the handle an arrow-operator form for languages that
    /// recognise it. It returns the same pointer as GetModel.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
    public unsafe global::ISolidsVariableFilletManager* op_MemberSelection()
    {
        global::ISolidsVariableFilletManager* returnValue = *( (global::ISolidsVariableFilletManager**)(this.pPtr));
        global::System.GC.KeepAlive(this);
        return returnValue;
    }
    
    public unsafe void reset()
    {
        // Passes pPtr by value, so the call leaves the handle's field unchanged.
        global::Module1.reset_lifetime_shared_ptr_ISolidsVariableFilletManager(pPtr);
        global::System.GC.KeepAlive(this);
    }
    
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Both branches end in FreeHolder. The split only keeps the explicit and finalizer paths
        // apart.
        if (disposing)
        {
            this.DestroyPointer();
        }
        else
        {
            this.FinalizePointer();
        }
    }
    
    public void Dispose()
    {
        this.Dispose(true);
        global::System.GC.SuppressFinalize(this);
        // Keeps the handle reachable until after SuppressFinalize has been called.
        global::System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Passing the field by ref lets FreeHolder write back to pPtr.
    /// </summary>
    private unsafe void DestroyPointer()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizePointer()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class VariableFilletObserverHandle : global::System.IDisposable
{
    
    /// <summary>
    /// Holder pointer for the observer. This handle offers no accessor for what it holds, only
    /// reset and disposal.
    /// </summary>
    private unsafe global::NativeLayouts.NativeBlock16_35* pPtr;
    
    public unsafe void reset()
    {
        // Forwards pPtr by value to the module-level reset routine for this holder type.
        global::Module1.reset_lifetime_weak_ptr_ISolidsVariableFilletManager(pPtr);
        global::System.GC.KeepAlive(this);
    }
    
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // As in VariableFilletNativeHandle, both branches free the holder through FreeHolder.
        if (disposing)
        {
            this.DestroyPointer();
        }
        else
        {
            this.FinalizePointer();
        }
    }
    
    public void Dispose()
    {
        this.Dispose(true);
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }

    private unsafe void DestroyPointer()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void FinalizePointer()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    
    
    [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class VariableFilletViewModelBase : global::ManagedUI.Interop.IViewModelBase, global::System.IDisposable
    {
        
        #region Events
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">Propery that has changed</param>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Always reports this instance as the sender and builds new event args on every call.
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="value0">Reference to the object that raised the event.</param>
        /// <param name="value1">Information about the event.</param>
        [global::System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_PropertyChanged(object value0, global::System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // Copies the delegate to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(value0, value1);
            }
        }
        /// <summary>
        /// Static, so each value is shared by every instance of this class.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        /// <summary>
        /// Occurs when the validation results for a property or entity have changed.
        /// </summary>
        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
        /// <summary>
        /// Raises the ErrorsChanged event.
        /// </summary>
        /// <param name="propertyName">Propery that has changed</param>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Raises the ErrorsChanged event.
        /// </summary>
        /// <param name="value0">Reference to the object that raised the event.</param>
        /// <param name="value1">Information about the event.</param>
        [global::System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_ErrorsChanged(object value0, global::System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> handler = this.ErrorsChanged;
            if ((handler != null))
            {
                handler(value0, value1);
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Hidden from property grids. The getter returns a raw native pointer obtained through
        /// m_spNativeModel.GetModel.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public unsafe global::ISolidsVariableFilletManager* RawNativeModel
        {
            get
            {
                global::ISolidsVariableFilletManager* returnValue = this.m_spNativeModel.GetModel();
                global::System.GC.KeepAlive(this);
                return returnValue;
            }
        }
        #endregion
        #region Public and protected fields
        /// <summary>
        /// Pointer to the underlying native model
        /// </summary>
        protected readonly global::VariableFilletNativeHandle m_spNativeModel;
        /// <summary>
        /// Pointer to the native model observer proxy
        /// </summary>
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Protected flag that derived destroyers set to true when they tear a property down.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        #endregion
        #region Pivate fields
        /// <summary>
        /// Holds native listener to observerable events.
        /// </summary>
        private readonly global::VariableFilletObserverHandle m_spModelObserver;
        /// <summary>
        /// Determines if the object has been disposed
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate built by RegisterPropertyDestroyer and emptied by DestroyMembers.
        /// </summary>
        private System.Action m_PropertyDestroyer;
        #endregion
        #region Utilities and Destructors
        protected void RegisterPropertyDestroyer(System.Action destroyer)
        {
            // Adds a destroyer only if an equal delegate is not already in the invocation list.
            // Equality compares target and method, so registering the same instance's destroyer
            // twice leaves one entry.
            if (((this.m_PropertyDestroyer == null) 
                        || (System.Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)))
            {
                this.m_PropertyDestroyer = ((Action)(System.Delegate.Combine(this.m_PropertyDestroyer, destroyer)));
            }
            global::System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Builds a new collection over the native pointer and writes it into the caller's field.
        /// Any collection already in that field is replaced without being disposed here.
        /// </summary>
        protected unsafe void InitializeEntityReferences(
                    ref global::JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection field, 
                    global::ISolidEntityReferenceCollection* collection)
        {
            field = new global::JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection(collection);
        }
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path does any work; with false, nothing is released here.
            if (disposing)
            {
                try
                {
                    // Property destroyers run first, while the observer and native model are still
                    // alive.
                    DestroyMembers();
                }
                finally
                {
                    try
                    {
                        // The observer handle is released before the model handle. The nested
                        // finally blocks make each release run even if the one before it throws.
                        this.m_spModelObserver.Dispose();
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
        /// <summary>
        /// Releases the native model and its observer.
        /// </summary>
        public void Dispose()
        {
            #region Dispose
            // Tears down with disposing true, then removes the object from finalization.
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
            #endregion
            global::System.GC.KeepAlive(this);
        }
        #endregion

        private void DestroyMembers()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // The field is cleared before invoking, so a re-entrant call finds no chain and no
            // destroyer runs twice. If one destroyer throws, the later ones are skipped, but the
            // finally blocks in Dispose still release both handles.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}

#pragma warning restore CS1591
