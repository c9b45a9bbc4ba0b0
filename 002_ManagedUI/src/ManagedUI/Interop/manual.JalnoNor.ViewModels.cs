/*
 * Wraps a native push-pull manager and a native editable edge method in managed view models that
 * raise PropertyChanged and ErrorsChanged. Each native pointer sits in a small sealed handle class
 * that gets a holder from Module1.NewHolder and gives it back through Module1.FreeHolder. Derived
 * view models build their commands in the constructor and register a destroyer delegate for each
 * one. Dispose runs those destroyers first, which null each command and announce the change. It
 * then disposes the observer handle and finally the native-model handle. The edge-method chain
 * also detaches and resets two values observers, and AssignableEdgeMethodViewModel turns command
 * strings into EdgeMethod values.
 */
using System;
using System.ComponentModel;
using ManagedUI.Interop;

namespace ManagedUI.Interop {
    #region class "NativeViewModelBase10"
    
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase10 : IViewModelBase, IDisposable {
        /// <summary>
        /// Declared without initializers, so each of these shared strings is null until something
        /// assigns it.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        /// <summary>
        /// The manager pointer goes into its own holder. The model observer handle is built around
        /// a null pointer, so at this point it wraps nothing.
        /// </summary>
        public unsafe NativeViewModelBase10(ISolidsPushPullManager* pNativeModel) {
            m_spNativeModel = new global::SolidsPushPullManagerHandle(pNativeModel);
            m_spModelObserver = new global::PushPullObserverHandle(null);
        }
        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref ISolidsPushPullManager NativeModel => ref *RawNativeModel;
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
;
        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1) {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot make the call hit null.
            var handler = PropertyChanged;
            if (handler != null) {
                handler(value0, value1);
            }
        }
        /// <summary>
        /// The sender is always this instance. Derived destroyers call this with the exact property
        /// name so bindings reread that property.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName) {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
;
        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1) {
            var handler = ErrorsChanged;
            if (handler != null) {
                handler(value0, value1);
            }
        }
        /// <summary>
        /// Unlike RaisePropertyChanged this is not virtual, so derived classes can only change how
        /// the event is raised by overriding raise_ErrorsChanged.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName) {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Each read asks the handle for the pointer again rather than caching it. A later change
        /// to the holder is therefore seen by the next call to NativeModel.
        /// </summary>
        [Browsable(false)]
        public unsafe ISolidsPushPullManager* RawNativeModel
        {
            get
            {
                var __retVal = m_spNativeModel.GetNativeModel();
                // Keeps this instance reachable until the pointer has been read from its handle,
                // so the collector cannot treat the object as dead partway through the read.
                GC.KeepAlive(this);
                return __retVal;
            }
        }
        /// <summary>
        /// Adds a destroyer unless an equal delegate is already in the list. Delegate equality
        /// compares both the method and the target, so registering DestroyOKCommandProperty twice
        /// on one instance leaves a single entry. Entries run in registration order, and if one
        /// throws, the later ones in the multicast call do not run.
        /// </summary>
        protected void RegisterPropertyDestroyer(System.Action destroyer) {
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1) {
                m_PropertyDestroyer += destroyer;
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Only the true branch does work here; Dispose(false) does nothing in this class. The
        /// nested finally blocks fix the order: destroyers, then the model observer handle, then
        /// the native-model handle. Each later step still runs if an earlier one throws.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool A_0) {
            if (A_0) {
                try {
                    ReleaseManagedResources();
                }
                finally {
                    try {
                        m_spModelObserver.Dispose();
                    }
                    finally {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }
        public void Dispose() {
            Dispose(true);
            // There is no finalizer in this class, but a derived class may declare one, and
            // SuppressFinalize stops it from running after an explicit Dispose.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Owns the holder for the native manager. It is released last in Dispose, after the
        /// commands that call into it are gone.
        /// </summary>
        protected readonly global::SolidsPushPullManagerHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set to true by each destroyer before it clears its command.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly global::PushPullObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// A multicast delegate built by RegisterPropertyDestroyer. It is null when nothing is
        /// registered, and set back to null once the destroyers have run.
        /// </summary>
        private System.Action m_PropertyDestroyer;

        private void ReleaseManagedResources()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // The field is cleared before the call, so a second Dispose finds null and runs no
            // destroyer twice.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    } // class "NativeViewModelBase10"
    #endregion
}
namespace JalnoNor.ViewModels {
    #region class "DialogViewModel2"
    
    /// <summary>
    /// Dialog view model exposing OK, Cancel and Help commands, each bound to the matching call on
    /// the native manager.
    /// </summary>
    public class DialogViewModel2 : ManagedUI.Interop.NativeViewModelBase10, IDisposable {
        public unsafe DialogViewModel2(ISolidsPushPullManager* pNativeModel) : base(pNativeModel) {
            // OK, Cancel and Help each forward straight to the native manager.
            m_OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
            m_CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
            m_HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
            // Registration order is teardown order: the OK command is destroyed first, then
            // Cancel, then Help.
            RegisterPropertyDestroyer(DestroyOKCommandProperty);
            RegisterPropertyDestroyer(DestroyCancelCommandProperty);
            RegisterPropertyDestroyer(DestroyHelpCommandProperty);
        }
        #region Command Properties

        /// <summary>
        /// The command is taken into a local and the field is nulled before PropertyChanged is
        /// raised. Bindings that reread OKCommand during the event therefore get null instead of a
        /// command that is about to be disposed. Dispose is only called when the command type
        /// implements IDisposable.
        /// </summary>
        private void DestroyOKCommandProperty() {
            m_InPropertyDestroyer = true;
            var tmp = m_OKCommand;
            m_OKCommand = null;
            // This string has to match the property name exactly; a different string would leave
            // bindings holding the old command.
            RaisePropertyChanged("OKCommand");
            var tmp0 = tmp as IDisposable;
            if (tmp0 != null) {
                tmp0.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Same steps as the OK destroyer, applied to CancelCommand and announced under that name.
        /// </summary>
        private void DestroyCancelCommandProperty() {
            m_InPropertyDestroyer = true;
            var tmp = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            var tmp0 = tmp as IDisposable;
            if (tmp0 != null) {
                tmp0.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Same steps again for HelpCommand, which is the last one registered and so the last one
        /// run.
        /// </summary>
        private void DestroyHelpCommandProperty() {
            m_InPropertyDestroyer = true;
            var tmp = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            var tmp0 = tmp as IDisposable;
            if (tmp0 != null) {
                tmp0.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion
        #region Dispose
        
        /// <summary>
        /// The m_IsDisposed flag is set, but base.Dispose(true) runs in the finally block on every
        /// call. A repeated Dispose therefore still reaches the base, where the destroyer list is
        /// already null.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool A_0) {
            if (A_0) {
                try {
                    if (!m_IsDisposed) {
                        m_IsDisposed = true;
                    }
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
        #endregion
        /// <summary>
        /// Returns the command built in the constructor. After its destroyer has run, this returns
        /// null.
        /// </summary>
        [DisplayName("OKCommand")]
        public System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }
        [DisplayName("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }
        [DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }
        private bool m_IsDisposed;
        private System.Windows.Input.ICommand m_OKCommand;
        private System.Windows.Input.ICommand m_CancelCommand;
        private System.Windows.Input.ICommand m_HelpCommand;
    } // class "DialogViewModel2"
    #endregion
}
public sealed partial class EdgeMethodHandle : IDisposable {
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe EdgeMethodHandle(void* p)
    {
        this.pPtr = (NativeLayouts.NativeCobalt*)Module1.NewHolder(p);
    }

    private unsafe NativeLayouts.NativeCobalt* pPtr;
    [global::System.Runtime.CompilerServices.SpecialName]
    public unsafe ISolidsPushPullManager.IEditableEdgeMethod* op_MemberSelection() {
        var __retVal = *((ISolidsPushPullManager.IEditableEdgeMethod**) pPtr);
        GC.KeepAlive(this);
        return __retVal;
    }
    public unsafe ISolidsPushPullManager.IEditableEdgeMethod* GetHandle() {
        var __retVal = *((ISolidsPushPullManager.IEditableEdgeMethod**) pPtr);
        GC.KeepAlive(this);
        return __retVal;
    }
    /// <summary>
    /// Hands the holder to the native reset routine. GC.KeepAlive keeps the handle alive until that
    /// call returns.
    /// </summary>
    public unsafe void reset() {
        global::NativeMethods.ResetEdgeMethodPointer(pPtr);
        GC.KeepAlive(this);
    }
    /// <summary>
    /// Both branches release the same holder through FreeHolder, so an explicit Dispose and the
    /// false path end in the same call.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool A_0) {
        if (A_0) {
            ReleaseManagedResources();
        }
        else {
            ReleaseUnmanagedResources();
        }
    }
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void ReleaseManagedResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseUnmanagedResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
public sealed partial class ValueObserverHandle : IDisposable {
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe ValueObserverHandle(void* p)
    {
        // No accessor is defined for this observer handle; its callers only reset or dispose it.
        this.pPtr = (NativeLayouts.NativeBlock16_18*)Module1.NewHolder(p);
    }

    private unsafe NativeLayouts.NativeBlock16_18* pPtr;
    /// <summary>
    /// Hands the holder to the native reset routine for value observers.
    /// </summary>
    public unsafe void reset() {
        global::NativeMethods.ResetValueObserverPointer(pPtr);
        GC.KeepAlive(this);
    }
    /// <summary>
    /// Both branches lead to the same FreeHolder call on the holder.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool A_0) {
        if (A_0) {
            ReleaseManagedResources();
        }
        else {
            ReleaseUnmanagedResources();
        }
    }
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void ReleaseManagedResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseUnmanagedResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
namespace ManagedUI.Interop {
    #region class "EditableViewModelBase2"
    
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EditableViewModelBase2 : IViewModelBase, IDisposable {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        /// <summary>
        /// Mirrors NativeViewModelBase10, but the native object is an editable edge method wrapped
        /// in EdgeMethodHandle, and the observer is a ValueObserverHandle built around null.
        /// </summary>
        public unsafe EditableViewModelBase2(ISolidsPushPullManager.IEditableEdgeMethod* pNativeModel) {
            m_spNativeModel = new global::EdgeMethodHandle(pNativeModel);
            m_spModelObserver = new global::ValueObserverHandle(null);
        }
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
;
        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1) {
            var handler = PropertyChanged;
            if (handler != null) {
                handler(value0, value1);
            }
        }
        public virtual void RaisePropertyChanged(string propertyName) {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Get-only with no initializer. The shown constructor does not assign it, so through that
        /// constructor it stays false.
        /// </summary>
        public virtual bool HasErrors { get; }
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
;
        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1) {
            var handler = ErrorsChanged;
            if (handler != null) {
                handler(value0, value1);
            }
        }
        public void RaiseErrorsChanged(string propertyName) {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Get-only in the same way as HasErrors, so it keeps its default of false unless a
        /// constructor sets it.
        /// </summary>
        public bool IsInvalid { get; }
        /// <summary>
        /// The edge-method pointer is read from the holder's first slot through GetHandle on every
        /// access.
        /// </summary>
        [Browsable(false)]
        public unsafe ISolidsPushPullManager.IEditableEdgeMethod* RawNativeModel
        {
            get
            {
                var __retVal = m_spNativeModel.GetHandle();
                GC.KeepAlive(this);
                return __retVal;
            }
        }
        /// <summary>
        /// Same rule as the manager base: an equal delegate is added only once, and destroyers
        /// later run in the order they were registered.
        /// </summary>
        protected void RegisterPropertyDestroyer(System.Action destroyer) {
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1) {
                m_PropertyDestroyer += destroyer;
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Only disposing does work. The order is registered destroyers, then the value observer
        /// handle, then the edge-method handle, with each later step guaranteed by finally.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool A_0) {
            if (A_0) {
                try {
                    ReleaseManagedResources();
                }
                finally {
                    try {
                        m_spModelObserver.Dispose();
                    }
                    finally {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        protected readonly global::EdgeMethodHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly global::ValueObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Null until the first RegisterPropertyDestroyer call, and null again once
        /// ReleaseManagedResources has taken the list.
        /// </summary>
        private System.Action m_PropertyDestroyer;

        private void ReleaseManagedResources()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // The field is cleared before the call, so re-entering Dispose cannot run the same
            // destroyers again.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    } // class "EditableViewModelBase2"
    #endregion
}
public sealed partial class ValuesObserverHandle : IDisposable {
    /// <summary>
    /// Allocates the holder and stores the pointer it wraps in its first slot.
    /// </summary>
    public unsafe ValuesObserverHandle(void* p)
    {
        this.pPtr = (NativeLayouts.NativeFacade*)Module1.NewHolder(p);
    }

    private unsafe NativeLayouts.NativeFacade* pPtr;
    /// <summary>
    /// Reads the observer layout pointer stored in the holder's first slot.
    /// EditableEdgeMethodViewModel2 passes this pointer to DetachValuesObserver.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public unsafe ManagedUI.Interop.NativeValuesObserverLayout* op_MemberSelection() {
        var __retVal = *((ManagedUI.Interop.NativeValuesObserverLayout**) pPtr);
        GC.KeepAlive(this);
        return __retVal;
    }
    /// <summary>
    /// Hands the holder to the native reset routine for values observers.
    /// </summary>
    public unsafe void reset() {
        global::NativeMethods.ResetValuesObserverPointer(pPtr);
        GC.KeepAlive(this);
    }
    /// <summary>
    /// Either branch frees the holder, the same as in the other two handle classes.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool A_0) {
        if (A_0) {
            ReleaseManagedResources();
        }
        else {
            ReleaseUnmanagedResources();
        }
    }
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void ReleaseManagedResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }

    private unsafe void ReleaseUnmanagedResources()
    {
        // Frees the native holder once.
        global::Module1.FreeHolder(ref this.pPtr);
    }
}
namespace ManagedUI.Interop {
    #region class "EditableEdgeMethodViewModel2"
    
    /// <summary>
    /// The debugger shows DebuggerDisplay in place of the type name, for example {Fillet}.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableEdgeMethodViewModel2 : EditableViewModelBase2, IDisposable {
        /// <summary>
        /// Runs after the base constructor has wrapped the edge method. The standard and recent
        /// values observer handles both start around a null pointer.
        /// </summary>
        protected unsafe EditableEdgeMethodViewModel2(ISolidsPushPullManager.IEditableEdgeMethod* pNativeModel) : base(pNativeModel) {
            m_spStandardValuesObserver = new global::ValuesObserverHandle(null);
            m_spRecentValuesObserver = new global::ValuesObserverHandle(null);
        }
        #region Command Properties

        [System.ComponentModel.DisplayName("EnterKeyCommand")]
        [System.ComponentModel.Category("EditableValue")]
        public System.Windows.Input.ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
        }
        /// <summary>
        /// Follows the same null, notify, dispose sequence as the other destroyers, but
        /// RegisterPropertyDestroyer is not called with it anywhere in this class.
        /// </summary>
        private void DestroyEnterKeyCommandProperty() {
            m_InPropertyDestroyer = true;
            var tmp = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            var tmp0 = tmp as IDisposable;
            if (tmp0 != null) {
                tmp0.Dispose();
            }
            GC.KeepAlive(this);
        }
        [DisplayName("DeleteCommand")]
        [System.ComponentModel.Category("EditableValue")]
        public System.Windows.Input.ICommand DeleteCommand
        {
            get
            {
                return m_DeleteCommand;
            }
        }
        private System.Windows.Input.ICommand m_EnterKeyCommand;
        private System.Windows.Input.ICommand m_DeleteCommand;
        #endregion
        /// <summary>
        /// The setter only stores the value and raises no PropertyChanged. It is virtual, and
        /// AssignableEdgeMethodViewModel replaces it with its own auto-property, so for that type
        /// m_Value is not read.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public virtual JalnoNor.ViewModels.SolidsPushPullManagerViewModel.EdgeMethod Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }
        /// <summary>
        /// These flags are plain auto-properties, and none of their setters raises PropertyChanged.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public bool IsEnabled { get; set; }
        [System.ComponentModel.Category("EditableValue")]
        public bool IsReadOnly { get; set; }
        [System.ComponentModel.Category("EditableValue")]
        public bool IsHardLocked { get; set; }
        [System.ComponentModel.Category("EditableValue")]
        public bool IsSoftLocked { get; set; }
        [System.ComponentModel.Category("EditableValue")]
        public bool HasSyntaxError { get; set; }
        [System.ComponentModel.Category("EditableValue")]
        public bool HasValue { get; set; }
        /// <summary>
        /// The setter swaps the whole collection reference without notification. Bindings only see
        /// items added to or removed from the collection they already hold.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsPushPullManagerViewModel.EdgeMethod> StandardValues
        {
            get
            {
                return m_StandardValues;
            }
            set
            {
                m_StandardValues = value;
            }
        }
        [System.ComponentModel.Category("EditableValue")]
        public bool UseRecentValues { get; set; }
        [System.ComponentModel.Category("EditableValue")]
        public bool CanRemoveRecentValues { get; set; }
        [System.ComponentModel.Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsPushPullManagerViewModel.EdgeMethod> RecentValues
        {
            get
            {
                return m_RecentValues;
            }
            set
            {
                m_RecentValues = value;
            }
        }
        /// <summary>
        /// Subclasses turn one native value item into an EdgeMethod and append it to the given
        /// collection.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsPushPullManagerViewModel.EdgeMethod> collection, NativeLayouts.NativeEdgeMethodValue* spValue);
        /// <summary>
        /// The counterpart of AddCollectionValue: the item built from the native value is removed
        /// from the given collection.
        /// </summary>
        protected abstract unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsPushPullManagerViewModel.EdgeMethod> collection, NativeLayouts.NativeEdgeMethodValue* spValue);
        #region Dispose
        
        /// <summary>
        /// Order when disposing: detach and reset both values observers, then run the base teardown
        /// (destroyers, model observer, edge-method handle), then dispose the recent handle and
        /// finally the standard handle. Without disposing, only base.Dispose(false) runs, which
        /// does nothing in the base.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool A_0) {
            if (A_0) {
                try {
                    ReleaseManagedResources();
                }
                finally {
                    try {
                        base.Dispose(true);
                    }
                    finally {
                        try {
                            m_spRecentValuesObserver.Dispose();
                        }
                        finally {
                            m_spStandardValuesObserver.Dispose();
                        }
                    }
                }
            }
            else {
                base.Dispose(false);
            }
        }
        #endregion
        private unsafe void ReleaseManagedResources() {
            // After the first successful pass the flag is set, so a second Dispose skips the
            // detach calls.
            if (m_IsDisposed) return;
            // Each detach call receives the pointer read from the handle before reset is called on
            // that same handle. The standard observer is handled first, then the recent one.
            global::NativeMethods.DetachValuesObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();
            global::NativeMethods.DetachValuesObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();
            if (!m_IsDisposed) {
                m_IsDisposed = true;
            }
        }
        private bool m_IsDisposed;
        private JalnoNor.ViewModels.SolidsPushPullManagerViewModel.EdgeMethod m_Value;
        private System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsPushPullManagerViewModel.EdgeMethod> m_StandardValues;
        private System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsPushPullManagerViewModel.EdgeMethod> m_RecentValues;
        /// <summary>
        /// Formats the current Value in braces, for example Fillet becomes "{Fillet}". Because
        /// Value is virtual, this goes through any override.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                var tmp = Value.ToString();
                var retValue = "{" + tmp + "}";
                GC.KeepAlive(this);
                return retValue;
            }
        }
        /// <summary>
        /// Disposed last in the chain, after the recent values handle and after the base has
        /// released the edge-method handle.
        /// </summary>
        private readonly global::ValuesObserverHandle m_spStandardValuesObserver;
        private readonly global::ValuesObserverHandle m_spRecentValuesObserver;
    } // class "EditableEdgeMethodViewModel2"
    #endregion
}
namespace ManagedUI.Interop {
    #region class "AssignableEdgeMethodViewModel"
    
    public class AssignableEdgeMethodViewModel : ManagedUI.Interop.EditableEdgeMethodViewModel2 {
        /// <summary>For the later generation's push-pull edge method, which derives from this.</summary>
        protected unsafe AssignableEdgeMethodViewModel() : this(null) { }

        public unsafe AssignableEdgeMethodViewModel(ISolidsPushPullManager.IEditableEdgeMethod* pNativeModel) : base(pNativeModel) {
            // The command's string parameter goes straight to OnAssignValueCommand, which parses
            // it into Value.
            m_AssignValueCommand = new ManagedUI.DelegateCommand<string>((value) => OnAssignValueCommand(value));
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }
        /// <summary>
        /// The local flag is set, and base.Dispose(true) then always runs in the finally block. The
        /// actual teardown happens in EditableEdgeMethodViewModel2.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool A_0) {
            if (A_0) {
                try {
                    if (!m_IsDisposed) {
                        m_IsDisposed = true;
                    }
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
        [System.ComponentModel.Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public System.Windows.Input.ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
        }
        /// <summary>
        /// Registered in the constructor, so it runs when the base list of destroyers is invoked
        /// during Dispose.
        /// </summary>
        private void DestroyAssignValueCommandProperty() {
            m_InPropertyDestroyer = true;
            var tmp = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            var tmp0 = tmp as IDisposable;
            if (tmp0 != null) {
                tmp0.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// An auto-property with its own storage that replaces the base getter and setter. The base
        /// field m_Value is never read for this type.
        /// </summary>
        public override JalnoNor.ViewModels.SolidsPushPullManagerViewModel.EdgeMethod Value { get; set; }
        private void OnAssignValueCommand(string value) {
            // EdgeMethod.Fillet.GetType() gives the EdgeMethod enum type. Parsing is
            // case-sensitive: "Fillet" gives EdgeMethod.Fillet, and a numeric string such as "1"
            // is also accepted. A null string throws ArgumentNullException and an unknown name
            // throws ArgumentException, in which case Value is left unchanged.
            Value = (JalnoNor.ViewModels.SolidsPushPullManagerViewModel.EdgeMethod) System.Enum.Parse(JalnoNor.ViewModels.SolidsPushPullManagerViewModel.EdgeMethod.Fillet.GetType(), value);
            GC.KeepAlive(this);
        }
        private bool m_IsDisposed;
        private System.Windows.Input.ICommand m_AssignValueCommand;
        /// <summary>
        /// Add does not check for duplicates, so the same value arriving twice appears twice in the
        /// collection.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsPushPullManagerViewModel.EdgeMethod> collection, NativeLayouts.NativeEdgeMethodValue* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((JalnoNor.ViewModels.SolidsPushPullManagerViewModel.EdgeMethod)(*(int*)spValue));
        }

        /// <summary>
        /// Collection.Remove takes out only the first equal item. If the value is not present, it
        /// returns false and the collection is left as it was.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<JalnoNor.ViewModels.SolidsPushPullManagerViewModel.EdgeMethod> collection, NativeLayouts.NativeEdgeMethodValue* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((JalnoNor.ViewModels.SolidsPushPullManagerViewModel.EdgeMethod)(*(int*)spValue));
        }
    } // class "AssignableEdgeMethodViewModel"
    #endregion
}
