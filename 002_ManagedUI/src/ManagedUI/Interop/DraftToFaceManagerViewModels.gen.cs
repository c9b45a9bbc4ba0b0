/*
 * Presents a native draft-to-face manager model to a data-binding UI through a chain of three
 * classes. NativeViewModelBase6 raises property and error change notifications and owns the native
 * model and observer handles. DialogViewModelBase4 adds OK, Cancel and Help command slots.
 * SolidsDraftToFaceManagerViewModel adds the feature's commands, editable value view models and a
 * solid entity reference collection. Each property has a private Destroy method that nulls its
 * field, raises PropertyChanged under the property's name, and only then disposes the old value.
 * Disposal runs from the most derived class downward: each level sets its own private flag and
 * calls base.Dispose in a finally block, so the base still releases the observer handle and then
 * the model handle if a higher step throws.
 */
using System;
using System.Runtime.CompilerServices;
namespace ManagedUI.Interop
{
    public partial class NativeViewModelBase6 : global::ManagedUI.Interop.IViewModelBase, global::System.IDisposable
    {
        /// <summary>
        /// Shared names for the validity property and the three severity levels. They are static
        /// and not readonly, so an assignment anywhere changes the value seen by every instance.
        /// </summary>
        public static global::System.String IsInvalidPropertyName = "IsInvalid";
        public static global::System.String ErrorSeverity = "Error";
        public static global::System.String WarningSeverity = "Warning";
        public static global::System.String InformationSeverity = "Information";
        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed on another
        /// thread between the check and the call cannot cause a null invocation. With no
        /// subscribers nothing is raised.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            var ev = PropertyChanged;
            if (ev != null)
            {
                ev(sender, args);
            }
        }
        /// <summary>
        /// Always passes this object as sender. Because it is virtual, an override sees every
        /// notification this class sends, including those from the property Destroy methods in
        /// derived classes.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
        /// <summary>
        /// Same copy-then-check pattern as raise_PropertyChanged, carrying the name of the property
        /// whose validation errors changed.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(System.Object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            var ev = ErrorsChanged;
            if (ev != null)
            {
                ev(sender, args);
            }
        }
        /// <summary>
        /// Not virtual, unlike RaisePropertyChanged, so a subclass that wants to intercept error
        /// notifications has to override raise_ErrorsChanged instead.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Browsable(false) keeps the raw pointer out of property grids; the getter reads it from
        /// the handle on each call.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public unsafe global::ISolidsDraftToFaceManager* RawNativeModel
        {
            get
            {
                
                var result = m_spNativeModel.GetNativeModel();
                // Keeps this view model, and with it the handle field, reachable until the handle
                // call has returned.
                GC.KeepAlive(this);
                return result;
            }
        }
        /// <summary>
        /// Builds m_PropertyDestroyer as a multicast delegate without duplicates. Delegate equality
        /// compares target and method, so registering DestroyOKCommandProperty twice leaves one
        /// entry, while two different destroy methods give two. On the first call the field is null
        /// and Delegate.Combine(null, d) returns d. A null destroyer leaves the list unchanged,
        /// since Combine ignores a null argument.
        /// </summary>
        protected void RegisterPropertyDestroyer(global::System.Action destroyer)
        {
            if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) < 0)
            {
                this.m_PropertyDestroyer = (global::System.Action)global::System.Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Takes the field by ref so a derived class can fill its own private collection field. The
        /// previous value is replaced, and the new collection wraps the given native collection
        /// pointer.
        /// </summary>
        unsafe protected void InitializeEntityReferences(ref global::JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection field, global::ISolidEntityReferenceCollection* collection)
        {
            field = new global::JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection(collection);
        }
        /// <summary>
        /// Only the disposing path does any work; with false this level releases nothing. Every
        /// call with true reaches both handles, so a repeated Dispose disposes them again even
        /// after the derived levels have skipped their own steps.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The nested try/finally blocks make each step run even if an earlier one throws:
                // OnDispose first, then the observer handle, then the native model handle.
                try
                {
                    this.OnDispose();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Dispose(true) is a virtual call, so the most derived override runs first and chains down
        /// to this class. SuppressFinalize then tells the runtime not to call a finalizer for this
        /// object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs first on the disposing path; a throw here still lets both handles be disposed
        /// through the finally blocks.
        /// </summary>
        private void OnDispose()
        {
            // Nothing native is held here.
        }
    }
}
namespace JalnoNor.ViewModels
{
    /// <summary>
    /// Adds the OK, Cancel and Help command slots to the native base. Disposal at this level only
    /// sets its own flag before passing on to the base.
    /// </summary>
    public class DialogViewModelBase4 : global::ManagedUI.Interop.NativeViewModelBase6, global::System.IDisposable
    {
        /// <summary>
        /// Private, so it is a separate flag from the ones of the same name in the base and derived
        /// classes; each level tracks only its own disposal.
        /// </summary>
        private global::System.Boolean m_IsDisposed = false;
        private global::System.Windows.Input.ICommand m_OKCommand;
        private global::System.Windows.Input.ICommand m_CancelCommand;
        private global::System.Windows.Input.ICommand m_HelpCommand;
        /// <summary>
        /// Sets the flag on the first call; later calls do nothing.
        /// </summary>
        private void DisposeAllProperties()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        /// <summary>
        /// DisplayName supplies the label that property descriptors report; it matches the property
        /// name.
        /// </summary>
        [global::System.ComponentModel.DisplayNameAttribute("OKCommand")]
        public global::System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }
        /// <summary>
        /// Order matters: the field is nulled and PropertyChanged raised before the old command is
        /// disposed, so bound views read null and drop the command before it is torn down.
        /// m_InPropertyDestroyer is set first, so handlers run by the notification already see it
        /// true. The command is disposed only if it implements IDisposable, and a null field just
        /// raises the notification.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            var disposableObject = element as IDisposable;
            if (disposableObject != null)
            {
                disposableObject.Dispose();
            }
            // Keeps this object reachable until the end of the method, after the notification and
            // the dispose call.
            GC.KeepAlive(this);
        }
        [global::System.ComponentModel.DisplayNameAttribute("CancelCommand")]
        public global::System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }
        /// <summary>
        /// Same clear, notify, then dispose sequence as DestroyOKCommandProperty, under the name
        /// CancelCommand.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            var disposableObject = element as IDisposable;
            if (disposableObject != null)
            {
                disposableObject.Dispose();
            }
            GC.KeepAlive(this);
        }
        [global::System.ComponentModel.DisplayNameAttribute("HelpCommand")]
        public global::System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }
        /// <summary>
        /// Same sequence again for HelpCommand. The string passed must match the property name
        /// exactly for bindings to refresh.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            var disposableObject = element as IDisposable;
            if (disposableObject != null)
            {
                disposableObject.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// On the disposing path the flag skips this level's work on repeat calls, but
        /// base.Dispose(true) sits in finally and runs every time, even if DisposeAllProperties
        /// throws. The non-disposing path has an empty try, so only the base call with false
        /// remains, which does nothing at the base level.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        DisposeAllProperties();
                        // DisposeAllProperties has already set the flag; this assignment leaves it
                        // true either way.
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
namespace JalnoNor.ViewModels
{
    /// <summary>
    /// Feature view model adding twelve command slots, six editable value view models and a solid
    /// entity reference collection. The commands and SolidEntityReferences have public getters; the
    /// value view models are reachable only inside the class.
    /// </summary>
    public class SolidsDraftToFaceManagerViewModel : global::JalnoNor.ViewModels.DialogViewModelBase4, global::System.IDisposable
    {
        private global::System.Boolean m_IsDisposed = false;
        private global::System.Windows.Input.ICommand m_PreviewCommand;
        private global::System.Windows.Input.ICommand m_OKNewCommand;
        private global::System.Windows.Input.ICommand m_OKRegenCommand;
        private global::System.Windows.Input.ICommand m_RemoveSolidEntityCommand;
        private global::System.Windows.Input.ICommand m_AddSelectionCommand;
        private global::System.Windows.Input.ICommand m_ReselectAllCommand;
        private global::System.Windows.Input.ICommand m_ReverseCommand;
        private global::System.Windows.Input.ICommand m_SelectFaceCommand;
        private global::System.Windows.Input.ICommand m_ListGotFocusCommand;
        private global::System.Windows.Input.ICommand m_ListLostFocusCommand;
        private global::System.Windows.Input.ICommand m_ReferenceFaceGotFocusCommand;
        private global::System.Windows.Input.ICommand m_ReferenceFaceLostFocusCommand;
#pragma warning disable 0169
        /// <summary>
        /// The value view models below are disposed directly by their Destroy methods, without the
        /// IDisposable cast the commands go through.
        /// </summary>
        private global::ManagedUI.Interop.EditableBoolViewModel m_Preview;
        private global::ManagedUI.Interop.EditableBoolViewModel m_PropagateAlongTangencies;
        private global::ManagedUI.Interop.EditableStringViewModel m_Name;
        private global::ManagedUI.Interop.EditableStringViewModel m_ReferenceFaceName;
        private global::ManagedUI.Interop.EditableDoubleViewModel m_Angle;
        private global::ManagedUI.Interop.EditableBoolViewModel m_DoNotCreateModelHistory;
        /// <summary>
        /// When set through InitializeEntityReferences, wraps a native
        /// ISolidEntityReferenceCollection pointer.
        /// </summary>
        private global::JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
#pragma warning restore 0169
        /// <summary>
        /// Distinct from DialogViewModelBase4's private method of the same name; it marks only this
        /// level disposed.
        /// </summary>
        private void DisposeAllProperties()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        [global::System.ComponentModel.DisplayNameAttribute("PreviewCommand")]
        public global::System.Windows.Input.ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
        }
        /// <summary>
        /// Same clear-notify-dispose order as the dialog command destroyers, for PreviewCommand.
        /// </summary>
        private void DestroyPreviewCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_PreviewCommand;
            m_PreviewCommand = null;
            RaisePropertyChanged("PreviewCommand");
            var disposableObject = element as IDisposable;
            if (disposableObject != null)
            {
                disposableObject.Dispose();
            }
            GC.KeepAlive(this);
        }
        [global::System.ComponentModel.DisplayNameAttribute("OKNewCommand")]
        public global::System.Windows.Input.ICommand OKNewCommand
        {
            get
            {
                return m_OKNewCommand;
            }
        }
        private void DestroyOKNewCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_OKNewCommand;
            m_OKNewCommand = null;
            RaisePropertyChanged("OKNewCommand");
            var disposableObject = element as IDisposable;
            if (disposableObject != null)
            {
                disposableObject.Dispose();
            }
            GC.KeepAlive(this);
        }
        [global::System.ComponentModel.DisplayNameAttribute("OKRegenCommand")]
        public global::System.Windows.Input.ICommand OKRegenCommand
        {
            get
            {
                return m_OKRegenCommand;
            }
        }
        private void DestroyOKRegenCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_OKRegenCommand;
            m_OKRegenCommand = null;
            RaisePropertyChanged("OKRegenCommand");
            var disposableObject = element as IDisposable;
            if (disposableObject != null)
            {
                disposableObject.Dispose();
            }
            GC.KeepAlive(this);
        }
        [global::System.ComponentModel.DisplayNameAttribute("RemoveSolidEntityCommand")]
        public global::System.Windows.Input.ICommand RemoveSolidEntityCommand
        {
            get
            {
                return m_RemoveSolidEntityCommand;
            }
        }
        private void DestroyRemoveSolidEntityCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_RemoveSolidEntityCommand;
            m_RemoveSolidEntityCommand = null;
            RaisePropertyChanged("RemoveSolidEntityCommand");
            var disposableObject = element as IDisposable;
            if (disposableObject != null)
            {
                disposableObject.Dispose();
            }
            GC.KeepAlive(this);
        }
        [global::System.ComponentModel.DisplayNameAttribute("AddSelectionCommand")]
        public global::System.Windows.Input.ICommand AddSelectionCommand
        {
            get
            {
                return m_AddSelectionCommand;
            }
        }
        private void DestroyAddSelectionCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_AddSelectionCommand;
            m_AddSelectionCommand = null;
            RaisePropertyChanged("AddSelectionCommand");
            var disposableObject = element as IDisposable;
            if (disposableObject != null)
            {
                disposableObject.Dispose();
            }
            GC.KeepAlive(this);
        }
        [global::System.ComponentModel.DisplayNameAttribute("ReselectAllCommand")]
        public global::System.Windows.Input.ICommand ReselectAllCommand
        {
            get
            {
                return m_ReselectAllCommand;
            }
        }
        private void DestroyReselectAllCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_ReselectAllCommand;
            m_ReselectAllCommand = null;
            RaisePropertyChanged("ReselectAllCommand");
            var disposableObject = element as IDisposable;
            if (disposableObject != null)
            {
                disposableObject.Dispose();
            }
            GC.KeepAlive(this);
        }
        [global::System.ComponentModel.DisplayNameAttribute("ReverseCommand")]
        public global::System.Windows.Input.ICommand ReverseCommand
        {
            get
            {
                return m_ReverseCommand;
            }
        }
        private void DestroyReverseCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_ReverseCommand;
            m_ReverseCommand = null;
            RaisePropertyChanged("ReverseCommand");
            var disposableObject = element as IDisposable;
            if (disposableObject != null)
            {
                disposableObject.Dispose();
            }
            GC.KeepAlive(this);
        }
        [global::System.ComponentModel.DisplayNameAttribute("SelectFaceCommand")]
        public global::System.Windows.Input.ICommand SelectFaceCommand
        {
            get
            {
                return m_SelectFaceCommand;
            }
        }
        /// <summary>
        /// Each command destroyer here differs only in its field and the name raised. Keep the two
        /// in step when renaming a property, or bindings stop refreshing.
        /// </summary>
        private void DestroySelectFaceCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_SelectFaceCommand;
            m_SelectFaceCommand = null;
            RaisePropertyChanged("SelectFaceCommand");
            var disposableObject = element as IDisposable;
            if (disposableObject != null)
            {
                disposableObject.Dispose();
            }
            GC.KeepAlive(this);
        }
        [global::System.ComponentModel.DisplayNameAttribute("ListGotFocusCommand")]
        public global::System.Windows.Input.ICommand ListGotFocusCommand
        {
            get
            {
                return m_ListGotFocusCommand;
            }
        }
        private void DestroyListGotFocusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_ListGotFocusCommand;
            m_ListGotFocusCommand = null;
            RaisePropertyChanged("ListGotFocusCommand");
            var disposableObject = element as IDisposable;
            if (disposableObject != null)
            {
                disposableObject.Dispose();
            }
            GC.KeepAlive(this);
        }
        [global::System.ComponentModel.DisplayNameAttribute("ListLostFocusCommand")]
        public global::System.Windows.Input.ICommand ListLostFocusCommand
        {
            get
            {
                return m_ListLostFocusCommand;
            }
        }
        private void DestroyListLostFocusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_ListLostFocusCommand;
            m_ListLostFocusCommand = null;
            RaisePropertyChanged("ListLostFocusCommand");
            var disposableObject = element as IDisposable;
            if (disposableObject != null)
            {
                disposableObject.Dispose();
            }
            GC.KeepAlive(this);
        }
        [global::System.ComponentModel.DisplayNameAttribute("ReferenceFaceGotFocusCommand")]
        public global::System.Windows.Input.ICommand ReferenceFaceGotFocusCommand
        {
            get
            {
                return m_ReferenceFaceGotFocusCommand;
            }
        }
        private void DestroyReferenceFaceGotFocusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_ReferenceFaceGotFocusCommand;
            m_ReferenceFaceGotFocusCommand = null;
            RaisePropertyChanged("ReferenceFaceGotFocusCommand");
            var disposableObject = element as IDisposable;
            if (disposableObject != null)
            {
                disposableObject.Dispose();
            }
            GC.KeepAlive(this);
        }
        [global::System.ComponentModel.DisplayNameAttribute("ReferenceFaceLostFocusCommand")]
        public global::System.Windows.Input.ICommand ReferenceFaceLostFocusCommand
        {
            get
            {
                return m_ReferenceFaceLostFocusCommand;
            }
        }
        private void DestroyReferenceFaceLostFocusCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_ReferenceFaceLostFocusCommand;
            m_ReferenceFaceLostFocusCommand = null;
            RaisePropertyChanged("ReferenceFaceLostFocusCommand");
            var disposableObject = element as IDisposable;
            if (disposableObject != null)
            {
                disposableObject.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The field's static type is EditableBoolViewModel, so Dispose is called on it directly
        /// after a null check rather than through an IDisposable cast. The notification still goes
        /// out first.
        /// </summary>
        private void DestroyPreviewProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_Preview;
            m_Preview = null;
            RaisePropertyChanged("Preview");
            if (element != null)
            {
                element.Dispose();
            }
            GC.KeepAlive(this);
        }
        private void DestroyPropagateAlongTangenciesProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_PropagateAlongTangencies;
            m_PropagateAlongTangencies = null;
            RaisePropertyChanged("PropagateAlongTangencies");
            if (element != null)
            {
                element.Dispose();
            }
            GC.KeepAlive(this);
        }
        private void DestroyNameProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_Name;
            m_Name = null;
            RaisePropertyChanged("Name");
            if (element != null)
            {
                element.Dispose();
            }
            GC.KeepAlive(this);
        }
        private void DestroyReferenceFaceNameProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_ReferenceFaceName;
            m_ReferenceFaceName = null;
            RaisePropertyChanged("ReferenceFaceName");
            if (element != null)
            {
                element.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Same pattern for the double-valued Angle view model: clear, notify Angle, then dispose.
        /// </summary>
        private void DestroyAngleProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_Angle;
            m_Angle = null;
            RaisePropertyChanged("Angle");
            if (element != null)
            {
                element.Dispose();
            }
            GC.KeepAlive(this);
        }
        private void DestroyDoNotCreateModelHistoryProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_DoNotCreateModelHistory;
            m_DoNotCreateModelHistory = null;
            RaisePropertyChanged("DoNotCreateModelHistory");
            if (element != null)
            {
                element.Dispose();
            }
            GC.KeepAlive(this);
        }
        public global::JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get
            {
                return m_SolidEntityReferences;
            }
        }
        /// <summary>
        /// Disposes the collection only after the SolidEntityReferences notification, so views
        /// bound to it see null before it is released.
        /// </summary>
        private void DestroySolidEntityReferencesProperty()
        {
            this.m_InPropertyDestroyer = true;
            var element = m_SolidEntityReferences;
            m_SolidEntityReferences = null;
            RaisePropertyChanged("SolidEntityReferences");
            if (element != null)
            {
                element.Dispose();
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Entry point of the chain when Dispose() runs: this level, then DialogViewModelBase4,
        /// then NativeViewModelBase6 each do their step. Each hands off in a finally, so a throw
        /// above still lets the lower levels release.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        DisposeAllProperties();
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
