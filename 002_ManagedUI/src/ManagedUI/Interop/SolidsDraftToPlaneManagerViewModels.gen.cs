/*
 * Presents a native draft-to-plane manager model to the UI through two classes.
 * NativePlaneViewModelBase raises property and error change notifications, exposes the raw native
 * pointer and owns the model and observer handles. PlaneDialogViewModelBase adds OK, Cancel and
 * Help command slots. Each command's Destroy method nulls the field, raises PropertyChanged and
 * then disposes the old command if it is IDisposable. Disposal starts at the derived class, which
 * sets its own flag and then calls base.Dispose(true) in a finally block, so the base disposes the
 * observer handle and then the model handle even if a step above throws.
 */
using System;
using System.Runtime.CompilerServices;
namespace ManagedUI.Interop
{
    public partial class NativePlaneViewModelBase : global::ManagedUI.Interop.IViewModelBase, global::System.IDisposable
    {
        /// <summary>
        /// Static and writable: an assignment changes the name for every instance.
        /// </summary>
        public static global::System.String IsInvalidPropertyName = "IsInvalid";
        public static global::System.String ErrorSeverity = "Error";
        public static global::System.String WarningSeverity = "Warning";
        public static global::System.String InformationSeverity = "Information";
        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Local copy before the null check keeps a concurrent unsubscribe from turning the
            // call into a null invocation.
            var ev = PropertyChanged;
            if (ev != null)
            {
                ev(sender, args);
            }
        }
        /// <summary>
        /// Virtual and always sending this object as sender; the PlaneDialogViewModelBase Destroy
        /// methods notify through it.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;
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
        /// Wraps the property name in DataErrorsChangedEventArgs. It is not virtual, so
        /// interception goes through raise_ErrorsChanged.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        [global::System.ComponentModel.Browsable(false)]
        public unsafe global::ISolidsDraftToPlaneManager* RawNativeModel
        {
            get
            {
                
                // Reads the manager pointer from the model handle, which dereferences its holder.
                // GC.KeepAlive then keeps this object reachable until that read is done.
                var result = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return result;
            }
        }
        protected void RegisterPropertyDestroyer(global::System.Action destroyer)
        {
            // Adds the destroyer only if no equal delegate (same target and method) is already in
            // the list, so double registration gives one entry.
            if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) < 0)
            {
                this.m_PropertyDestroyer = (global::System.Action)global::System.Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Named InitializeSolidEntityReferences here. It fills the ref field with a new collection
        /// over the native pointer, replacing the old value.
        /// </summary>
        unsafe protected void InitializeSolidEntityReferences(ref global::JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection field, global::ISolidEntityReferenceCollection* collection)
        {
            field = new global::JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection(collection);
        }
        /// <summary>
        /// With false nothing is released. With true, OnDispose, the observer handle and the model
        /// handle are handled in that order, each reached through a finally.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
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
        /// Virtual dispatch of Dispose(true) starts at the most derived override; SuppressFinalize
        /// follows once the chain has finished.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void OnDispose()
        {
            // Nothing native is held here.
        }
    }
}
namespace JalnoNor.ViewModels
{
    /// <summary>
    /// Dialog level of the plane view model: three command slots, each with a Destroy method, and a
    /// private disposal flag.
    /// </summary>
    public class PlaneDialogViewModelBase : global::ManagedUI.Interop.NativePlaneViewModelBase, global::System.IDisposable
    {
        private global::System.Boolean m_IsDisposed = false;
        private global::System.Windows.Input.ICommand m_OKCommand;
        private global::System.Windows.Input.ICommand m_CancelCommand;
        private global::System.Windows.Input.ICommand m_HelpCommand;
        private void DisposeAllProperties()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        [global::System.ComponentModel.DisplayNameAttribute("OKCommand")]
        public global::System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }
        /// <summary>
        /// Nulls the field and notifies before disposing, so bindings release the command first.
        /// The dispose happens only for commands that implement IDisposable.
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
        /// base.Dispose(true) is in finally, so the native handles are released even if this
        /// level's step throws. Repeat calls skip the step but still reach the base.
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
