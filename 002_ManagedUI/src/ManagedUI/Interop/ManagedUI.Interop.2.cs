/*
 * Provides the shared bases for view models that sit on a native manager. A native pointer is
 * wrapped in a handle object and exposed as RawNativeModel, and for the move variant also as a ref
 * NativeModel. Each base keeps its own PropertyChanged and ErrorsChanged delegates, a combined
 * Action of property destroyers registered by subclasses, and an observer handle. Dispose(true)
 * runs the destroyers, then disposes the observer, then the model handle. Dialog bases add OK,
 * Cancel and Help commands on top. The two handle classes at the end own holders allocated by
 * Module1.NewHolder and freed by Module1.FreeHolder.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop {
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase9 : IViewModelBase, System.IDisposable {
        
        public static string IsInvalidPropertyName;
        
        public static string ErrorSeverity;
        
        public static string WarningSeverity;
        
        public static string InformationSeverity;
        
        /// <summary>
        /// Backing delegate for PropertyChanged. The custom accessors below replace it with a new
        /// combined delegate on every add and remove.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandlers;
        
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandlers;
        
        public virtual event PropertyChangedEventHandler PropertyChanged {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot
            // overwrite each other's update to the field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_PropertyChangedHandlers = ((PropertyChangedEventHandler)(System.Delegate.Combine(m_PropertyChangedHandlers, value)));
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_PropertyChangedHandlers = ((PropertyChangedEventHandler)(System.Delegate.Remove(m_PropertyChangedHandlers, value)));
                GC.KeepAlive(this);
            }
        }
        
        [SpecialName()]
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1) {
            // Copies the field to a local first. A handler removed on another thread between the
            // null check and the call then cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handlers = this.m_PropertyChangedHandlers;
            if ((handlers != null)) {
                handlers(value0, value1);
            }
        }
        
        /// <summary>
        /// Sends this as the sender. The method is virtual, so an override sees every notification,
        /// including those raised by destroyers.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName) {
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_ErrorsChangedHandlers = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Combine(m_ErrorsChangedHandlers, value)));
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_ErrorsChangedHandlers = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Remove(m_ErrorsChangedHandlers, value)));
                GC.KeepAlive(this);
            }
        }
        
        [SpecialName()]
        protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1) {
            // Same local-copy pattern as raise_PropertyChanged. With no subscribers, nothing is
            // called.
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> handlers = this.m_ErrorsChangedHandlers;
            if ((handlers != null)) {
                handlers(value0, value1);
            }
        }
        
        /// <summary>
        /// Wraps the name in DataErrorsChangedEventArgs. Unlike RaisePropertyChanged, this method
        /// is not virtual.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName) {
            this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        
        [BrowsableAttribute(false)]
        public unsafe global::ISolidsModifySolidFilletsManager* RawNativeModel {
            get {
                // Each read asks the handle for the pointer again. KeepAlive stops the view model,
                // and the handle it holds, from being collected before the pointer is returned.
                global::ISolidsModifySolidFilletsManager* ret = this.m_spNativeModel.GetModel();
                GC.KeepAlive(this);
                return ret;
            }
        }
        
        /// <summary>
        /// Readonly, so the handle instance is fixed for the view model's life. Dispose(true)
        /// disposes it last.
        /// </summary>
        protected readonly global::NativeFilletsManagerHandle m_spNativeModel;
        
        /// <summary>
        /// Combined delegate of teardown actions. It is null until the first registration and set
        /// back to null by OnDispose.
        /// </summary>
        private Action m_PropertyDestroyer;
        
        protected void RegisterPropertyDestroyer(Action destroyer) {
            // Adds the action only if an equal delegate (same target and method) is not already in
            // the list. For example, with [A, B] registered, B again is found at index 1 and
            // skipped, while C returns -1 and gives [A, B, C].
            if (((m_PropertyDestroyer == null) 
                        || (System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))) {
                m_PropertyDestroyer = ((Action)(System.Delegate.Combine(m_PropertyDestroyer, destroyer)));
            }
            GC.KeepAlive(this);
        }
        
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        
        /// <summary>
        /// Set to true by each subclass destroyer as teardown begins. Nothing in this class clears
        /// it.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        
        /// <summary>
        /// Observer handle, disposed after the destroyers and before the model handle.
        /// </summary>
        private readonly global::NativeFilletsModelObserverHandle m_spModelObserver;
        
        private bool m_IsDisposed;
        
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
            // Only the true path does work. Destroyers run first while the model handle still
            // holds the native model, then the observer handle is disposed, then the model handle.
            // The nested finally blocks make each later step run even if an earlier one throws.
            if (A_0) {
                try {
                    OnDispose();
                }
                finally {
                    try {
                        this.m_spModelObserver.Dispose();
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
        
        public void Dispose() {
            // Dispose(true) dispatches virtually, so the most derived override runs first and
            // chains down to this class.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void OnDispose()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // Clearing the field before invoking means a second Dispose, or a destroyer that
            // triggers Dispose again, finds null and runs nothing.
            this.m_PropertyDestroyer = null;
            // Invokes the list in registration order. If one destroyer throws, the rest are
            // skipped and the exception passes through Dispose's finally blocks, which still
            // dispose both handles.
            destroyer?.Invoke();
        }
    }
    
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public partial class SolidsMoveViewModelBase : IViewModelBase, System.IDisposable {
        
        public static string IsInvalidPropertyName;
        
        public static string ErrorSeverity;
        
        public static string WarningSeverity;
        
        public static string InformationSeverity;
        
        /// <summary>
        /// Same event plumbing as NativeViewModelBase9. The fields are separate because the two
        /// bases are unrelated types.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandlers;
        
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandlers;
        
        public virtual event PropertyChangedEventHandler PropertyChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_PropertyChangedHandlers = ((PropertyChangedEventHandler)(System.Delegate.Combine(m_PropertyChangedHandlers, value)));
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_PropertyChangedHandlers = ((PropertyChangedEventHandler)(System.Delegate.Remove(m_PropertyChangedHandlers, value)));
                GC.KeepAlive(this);
            }
        }
        
        [SpecialName()]
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1) {
            // Copies the field to a local before the null check, as in NativeViewModelBase9.
            PropertyChangedEventHandler handlers = this.m_PropertyChangedHandlers;
            if ((handlers != null)) {
                handlers(value0, value1);
            }
        }
        
        public virtual void RaisePropertyChanged(string propertyName) {
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_ErrorsChangedHandlers = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Combine(m_ErrorsChangedHandlers, value)));
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_ErrorsChangedHandlers = ((System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Remove(m_ErrorsChangedHandlers, value)));
                GC.KeepAlive(this);
            }
        }
        
        [SpecialName()]
        protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1) {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> handlers = this.m_ErrorsChangedHandlers;
            if ((handlers != null)) {
                handlers(value0, value1);
            }
        }
        
        public void RaiseErrorsChanged(string propertyName) {
            this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        
        [BrowsableAttribute(false)]
        public unsafe global::ISolidsMoveManager* RawNativeModel {
            get {
                // Gets the manager pointer from the first slot of the SolidsMoveManagerHandle
                // holder through GetNativeModel.
                global::ISolidsMoveManager* ret = this.m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return ret;
            }
        }
        
        /// <summary>
        /// Created by the constructor from the raw manager pointer and never replaced. It is
        /// disposed last in Dispose(true).
        /// </summary>
        protected readonly global::SolidsMoveManagerHandle m_spNativeModel;
        
        public unsafe SolidsMoveViewModelBase(global::ISolidsMoveManager* pNativeModel) {
            // Wrapping happens before any subclass constructor body, so commands built there can
            // rely on RawNativeModel and NativeModel.
            this.m_spNativeModel = new global::SolidsMoveManagerHandle(pNativeModel);
            // The observer handle is created around a null pointer, not from any constructor
            // argument.
            this.m_spModelObserver = new global::ModelObserverHandle11(null);
        }
        
        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref global::ISolidsMoveManager NativeModel => ref *this.RawNativeModel;
        
        private Action m_PropertyDestroyer;
        
        protected void RegisterPropertyDestroyer(Action destroyer) {
            // Same duplicate check as in NativeViewModelBase9. A SolidsMoveManagerViewModel
            // registers eleven distinct destroyers through it: three from MoveDialogViewModelBase,
            // then eight of its own.
            if (((m_PropertyDestroyer == null) 
                        || (System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))) {
                m_PropertyDestroyer = ((Action)(System.Delegate.Combine(m_PropertyDestroyer, destroyer)));
            }
            GC.KeepAlive(this);
        }
        
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        
        protected bool m_InPropertyDestroyer;
        
        private readonly global::ModelObserverHandle11 m_spModelObserver;
        
        private bool m_IsDisposed;
        
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
            // Same order as NativeViewModelBase9: destroyers, then the observer handle, then the
            // model handle. Each step is reached even if an earlier one throws.
            if (A_0) {
                try {
                    OnDispose();
                }
                finally {
                    try {
                        this.m_spModelObserver.Dispose();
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
        
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void OnDispose()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // Taking and nulling the field first means the eleven destroyers of a move dialog run
            // only on the first true Dispose, even if Dispose(true) is called twice.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
namespace JalnoNor.ViewModels {
    /// <summary>
    /// Adds OK, Cancel and Help command slots, each with a teardown method, on top of
    /// NativeViewModelBase9. Its Dispose override is the step between subclasses and that base.
    /// </summary>
    public class DialogViewModelBase6 : global::ManagedUI.Interop.NativeViewModelBase9, System.IDisposable {
        
        private bool m_IsDisposed;
        
        private System.Windows.Input.ICommand m_OKCommand;
        
        private void DestroyOKCommandProperty() {
            // Follows the common teardown: set the flag, null the field, announce the change,
            // dispose the command if it is IDisposable, and keep this alive to the end.
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand destroyed = this.m_OKCommand;
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            System.IDisposable disposable = (destroyed as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("OKCommand")]
        public System.Windows.Input.ICommand OKCommand {
            get {
                return this.m_OKCommand;
            }
        }
        
        private System.Windows.Input.ICommand m_CancelCommand;
        
        private void DestroyCancelCommandProperty() {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand destroyed = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            System.IDisposable disposable = (destroyed as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand {
            get {
                return this.m_CancelCommand;
            }
        }
        
        private System.Windows.Input.ICommand m_HelpCommand;
        
        private void DestroyHelpCommandProperty() {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand destroyed = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            System.IDisposable disposable = (destroyed as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand {
            get {
                return this.m_HelpCommand;
            }
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
            if (A_0) {
                // The first true call sets the flag. Every true call, first or not, reaches
                // NativeViewModelBase9.Dispose(true) through the finally.
                try {
                    if ((this.m_IsDisposed == false)) {
                        this.m_IsDisposed = true;
                    }
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                try {
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
    
    /// <summary>
    /// Mirrors DialogViewModelBase6 on top of SolidsMoveViewModelBase, but builds its three
    /// commands itself in the constructor.
    /// </summary>
    public class MoveDialogViewModelBase : global::ManagedUI.Interop.SolidsMoveViewModelBase, System.IDisposable {
        
        private bool m_IsDisposed;
        
        public unsafe MoveDialogViewModelBase(global::ISolidsMoveManager* pNativeModel) : 
                base(pNativeModel) {
            // OK, Cancel and Help each forward straight to the native manager.
            this.m_OKCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
            this.m_CancelCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnCancelCommand());
            this.m_HelpCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnHelpCommand());
            // Registered in OK, Cancel, Help order. This body runs before a subclass constructor
            // body, so these three destroyers run before any destroyer a subclass adds.
            this.RegisterPropertyDestroyer(this.DestroyOKCommandProperty);
            this.RegisterPropertyDestroyer(this.DestroyCancelCommandProperty);
            this.RegisterPropertyDestroyer(this.DestroyHelpCommandProperty);
        }
        
        private System.Windows.Input.ICommand m_OKCommand;
        
        private void DestroyOKCommandProperty() {
            // Nulls OKCommand and raises PropertyChanged for it before disposing the old command,
            // so a bound control never reads a disposed command.
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand destroyed = this.m_OKCommand;
            this.m_OKCommand = null;
            this.RaisePropertyChanged("OKCommand");
            System.IDisposable disposable = (destroyed as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("OKCommand")]
        public System.Windows.Input.ICommand OKCommand {
            get {
                return this.m_OKCommand;
            }
        }
        
        private System.Windows.Input.ICommand m_CancelCommand;
        
        private void DestroyCancelCommandProperty() {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand destroyed = this.m_CancelCommand;
            this.m_CancelCommand = null;
            this.RaisePropertyChanged("CancelCommand");
            System.IDisposable disposable = (destroyed as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand {
            get {
                return this.m_CancelCommand;
            }
        }
        
        private System.Windows.Input.ICommand m_HelpCommand;
        
        private void DestroyHelpCommandProperty() {
            this.m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand destroyed = this.m_HelpCommand;
            this.m_HelpCommand = null;
            this.RaisePropertyChanged("HelpCommand");
            System.IDisposable disposable = (destroyed as System.IDisposable);
            if ((disposable != null)) {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        
        [DisplayNameAttribute("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand {
            get {
                return this.m_HelpCommand;
            }
        }
        
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
            if (A_0) {
                try {
                    // Sets the flag, then forwards to SolidsMoveViewModelBase.Dispose(true). That
                    // call runs every registered destroyer, including the three registered above.
                    if ((this.m_IsDisposed == false)) {
                        this.m_IsDisposed = true;
                    }
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                try {
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
}
public sealed partial class SolidsMoveManagerHandle : System.IDisposable {
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe SolidsMoveManagerHandle(void* p)
    {
        // Same holder scheme as the push-pull handle: NewHolder receives the manager pointer and
        // returns the holder kept in pPtr.
        this.pPtr = (NativeLayouts.NativeTimber*)Module1.NewHolder(p);
    }

    
    private unsafe global::NativeLayouts.NativeTimber* pPtr;
    
    public unsafe global::ISolidsMoveManager* GetNativeModel() {
        global::ISolidsMoveManager* ret = *((global::ISolidsMoveManager**)(this.pPtr));
        // Keeps the handle, and so its holder, reachable until the first-slot read above has
        // finished.
        System.GC.KeepAlive(this);
        return ret;
    }
    
    [SpecialName()]
    public unsafe global::ISolidsMoveManager* op_MemberSelection() {
        global::ISolidsMoveManager* ret = *((global::ISolidsMoveManager**)(this.pPtr));
        System.GC.KeepAlive(this);
        return ret;
    }
    
    public unsafe void reset() {
        // Passes the holder to NativeMethods.ResetMoveManager.
        NativeMethods.ResetMoveManager(this.pPtr);
        System.GC.KeepAlive(this);
    }
    
    [HandleProcessCorruptedStateExceptions()]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
        if (A_0) {
            this.dispose();
        }
        else {
            this.finalize();
        }
    }
    
    public void Dispose() {
        // Dispose(true) frees the holder through dispose(). SuppressFinalize then keeps finalize()
        // from reaching FreeHolder on the same field.
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Runs only if Dispose was never called, and sends FreeHolder through finalize().
    /// </summary>
    ~SolidsMoveManagerHandle() {
        this.Dispose(false);
    }

    private unsafe void dispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void finalize()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}

public sealed partial class ModelObserverHandle11 : System.IDisposable {
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe ModelObserverHandle11(void* p)
    {
        // SolidsMoveViewModelBase passes null here, so NewHolder is called with a null pointer for
        // the move observer.
        this.pPtr = (NativeLayouts.NativeBlock16_17*)Module1.NewHolder(p);
    }

    
    private unsafe global::NativeLayouts.NativeBlock16_17* pPtr;
    
    public unsafe void reset() {
        // Passes the holder to NativeMethods.ResetMoveObserver. This type offers no accessor for
        // the pointer it holds.
        NativeMethods.ResetMoveObserver(this.pPtr);
        System.GC.KeepAlive(this);
    }
    
    [HandleProcessCorruptedStateExceptions()]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
        if (A_0) {
            this.dispose();
        }
        else {
            this.finalize();
        }
    }
    
    public void Dispose() {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Runs only if Dispose was never called, and frees the holder through finalize().
    /// </summary>
    ~ModelObserverHandle11() {
        this.Dispose(false);
    }

    private unsafe void dispose()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void finalize()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
