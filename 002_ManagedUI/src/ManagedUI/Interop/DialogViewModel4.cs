/*
 * Two layers of a dialog view model over a native model. ViewModelBase7 raises property and error
 * change events, exposes the raw native model through a NativeModelHandle9, and keeps a
 * de-duplicated chain of property destroyers. On Dispose(true) it releases the model observer
 * before the native model handle. DialogViewModel4 adds OK, Cancel and Help commands, each with a
 * destroyer that clears the field, announces the change and disposes the old command if it is
 * disposable. Its Dispose always passes through to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ViewModelBase7 : IViewModelBase, IDisposable
    {
        /// <summary>
        /// These static strings have no initializer, so each starts as null.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying the delegate to a local first means a handler removed between the check and
            // the call cannot cause a null invocation.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender is always this view model.
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            // Uses the same copy-then-invoke pattern as raise_PropertyChanged.
            EventHandler<DataErrorsChangedEventArgs> errorsChanged = this.ErrorsChanged;
            if (errorsChanged != null)
            {
                errorsChanged(value0, value1);
            }
        }

        /// <summary>
        /// Not virtual, unlike RaisePropertyChanged, so subclasses cannot redirect it.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public unsafe IWireframeModifyAtIntersectionManager* RawNativeModel
        {
            get
            {
                // Fetched through the handle on every read rather than cached in the view model.
                IWireframeModifyAtIntersectionManager* result = this.m_spNativeModel.GetNativeModel();
                // Keeps this object, and with it the handle, reachable until the pointer has been
                // read.
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Readonly handle to the native model; Dispose(true) disposes it last.
        /// </summary>
        protected readonly global::NativeModelHandle9 m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set to true by the property destroyers before they clear their field.
        /// </summary>
        protected bool m_InPropertyDestroyer = false;

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Adds the destroyer only if no equal delegate is already in the chain. Delegates over
            // the same method and target compare equal, so registering A, B, then A again leaves
            // the chain as A, B.
            if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                // Delegate.Combine with a null first argument returns the destroyer itself, so the
                // first registration simply stores it.
                this.m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Observer handle, released before the native model handle.
        /// </summary>
        private readonly global::NativeModelObserverHandle6 m_spModelObserver;

        private bool m_IsDisposed = false;

        private Action m_PropertyDestroyer = null;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Only disposing true releases anything; with false this method does nothing. The
            // nested finally blocks make sure the observer handle and then the model handle are
            // disposed even if an earlier step throws.
            if (disposing)
            {
                try
                {
                    DestroyOnDispose();
                }
                finally
                {
                    try
                    {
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

        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed once Dispose(true) has released both handles.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void DestroyOnDispose()
        {
            // Nothing native is held here.
        }
    }
}

namespace JalnoNor.ViewModels
{
    /// <summary>
    /// Adds the standard dialog commands. Each getter returns null once its destroyer has run.
    /// </summary>
    public class DialogViewModel4 : ViewModelBase7, IDisposable
    {
        private bool m_IsDisposed = false;

        private ICommand m_OKCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return this.m_OKCommand;
            }
        }

        private void DestroyOKCommandProperty()
        {
            // The teardown is built as an anonymous delegate and invoked at once, so it runs the
            // same steps as the inline destroyers: capture, flag, clear, notify, then dispose.
            Action action = delegate ()
            {
                ICommand okcommand = this.m_OKCommand;
                this.m_InPropertyDestroyer = true;
                this.m_OKCommand = null;
                this.RaisePropertyChanged("OKCommand");
                // ICommand does not extend IDisposable, so only commands that also implement it
                // are disposed; others are just released from the field.
                IDisposable disposable = okcommand as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            };
            action();
            GC.KeepAlive(this);
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return this.m_CancelCommand;
            }
        }

        /// <summary>
        /// Same sequence as DestroyOKCommandProperty, for the Cancel command.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            Action action = delegate ()
            {
                ICommand cancelCommand = this.m_CancelCommand;
                this.m_InPropertyDestroyer = true;
                this.m_CancelCommand = null;
                this.RaisePropertyChanged("CancelCommand");
                IDisposable disposable = cancelCommand as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            };
            action();
            GC.KeepAlive(this);
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return this.m_HelpCommand;
            }
        }

        /// <summary>
        /// Same sequence again, announced as HelpCommand.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            Action action = delegate ()
            {
                ICommand helpCommand = this.m_HelpCommand;
                this.m_InPropertyDestroyer = true;
                this.m_HelpCommand = null;
                this.RaisePropertyChanged("HelpCommand");
                IDisposable disposable = helpCommand as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            };
            action();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The first Dispose(true) is flagged, and ViewModelBase7.Dispose(true) is always reached
        /// through finally, so the observer and model handles are released even if the try block
        /// fails. The disposing false path also reaches the base, which releases nothing for false.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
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
