/*
 * Base view model over a native editable SetBy enum. It owns the native model through
 * NativeSetByEnumHandle and an observer through NativeResetGuard, and implements PropertyChanged
 * and ErrorsChanged with synchronized add and remove accessors. Derived classes register destroyer
 * callbacks with RegisterPropertyDestroyer, which skips duplicates. Dispose(true) runs those
 * callbacks once, then disposes the guard and then the native handle, each in a finally so an
 * earlier throw does not skip them. Dispose(false) does nothing.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModel : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        private PropertyChangedEventHandler PropertyChangedField;
        private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedField;
        /// <summary>
        /// Disposed last, after the destroyers and the guard, so destroyers run while the native
        /// model handle is still open.
        /// </summary>
        protected readonly NativeSetByEnumHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly NativeResetGuard m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        ~NativeModelViewModel()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Locks on this instance, so concurrent add and remove calls cannot drop a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.PropertyChangedField = (PropertyChangedEventHandler) Delegate.Combine(this.PropertyChangedField, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.PropertyChangedField = (PropertyChangedEventHandler) Delegate.Remove(this.PropertyChangedField, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A local copy, so a concurrent unsubscribe cannot turn the field null between the
            // check and the call.
            PropertyChangedEventHandler handler = this.PropertyChangedField;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ErrorsChangedField = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine(this.ErrorsChangedField, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ErrorsChangedField = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove(this.ErrorsChangedField, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.ErrorsChangedField;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        [Browsable(false)]
        public unsafe ISolidsHoleTaperStyle.IEditableSetByEnum* RawNativeModel
        {
            get
            {
                // Keeping this alive keeps m_spNativeModel reachable until get() returns.
                ISolidsHoleTaperStyle.IEditableSetByEnum* nativeObject = this.m_spNativeModel.get();
                GC.KeepAlive(this);
                return nativeObject;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // LastIndexOf over the invocation list finds an equal delegate (same target and
            // method). Such a duplicate is ignored, so each distinct destroyer is called once.
            if ((this.m_PropertyDestroyer != null) && (Array.LastIndexOf<Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) != -1))
            {
                GC.KeepAlive(this);
            }
            else
            {
                this.m_PropertyDestroyer = (Action) Delegate.Combine(this.m_PropertyDestroyer, destroyer);
                GC.KeepAlive(this);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Destroyers run while the guard and the native handle are both still open; later
            // steps sit in finally blocks.
            if (disposing)
            {
                try
                {
                    this.Destroy();
                }
                finally
                {
                    try
                    {
                        ((IDisposable) this.m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable) this.m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Stops the empty finalizer from running after an explicit dispose.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Getter-only auto-property: its value can be assigned only during construction, which
        /// also holds for IsInvalid.
        /// </summary>
        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public bool IsInvalid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        private void Destroy()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // Cleared before invoking, so a re-entrant or second Dispose finds nothing to run.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
