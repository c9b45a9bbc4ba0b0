namespace ManagedUI.Interop
{
    #pragma warning disable 1591 // Do not warn if an Interop code file is missing documentation

    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModelBase2 : IViewModelBase, IDisposable
    {
        /// <summary>
        /// These shared static names are not set in this class.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        /// <summary>
        /// This handle owns the native manager and is released last in Dispose.
        /// </summary>
        protected readonly global::SolidPositionNativeHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set by property destroyers so that handlers can tell teardown apart from a normal value
        /// change.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        /// <summary>
        /// This handle owns the native observer and is released before the model it watches.
        /// </summary>
        private readonly global::ModelObserverHandle3 m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;
        /// <summary>Occurs when a property value changes.</summary>
        /// <remarks>On the .NET 4.0 framework, this event is thread-safe.</remarks>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>Raises the <see cref="PropertyChanged"/> event.</summary>
        [SpecialName]
        protected virtual void raise_PropertyChanged(object _sender, PropertyChangedEventArgs _property)
        {
            // Copies the delegate first so that a handler unsubscribing on another thread cannot
            // null it between the check and the call.
            PropertyChangedEventHandler e = PropertyChanged;
            if (e != null)
                e(_sender, _property);
        }

        /// <summary>
        /// Provides a mechanism for C# and VB.NET callers to call the underlying event.
        /// </summary>
        /// <param name="propertyName">The property calling the event</param>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Occurs when a validation error changes.</summary>
        /// <remarks>On the .NET 4.0 framework, this event is thread-safe.</remarks>
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        /// <summary>Raises the <see cref="ErrorsChanged"/> event.</summary>
        [SpecialName]
        protected virtual void raise_ErrorsChanged(object _sender, DataErrorsChangedEventArgs _error)
        {
            EventHandler<DataErrorsChangedEventArgs> e = ErrorsChanged;
            if (e != null)
                e(_sender, _error);
        }

        /// <summary>
        /// Provides a mechanism for C# and VB.NET callers to call the underlying event.
        /// </summary>
        /// <param name="propertyName">The property calling the event</param>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Hidden from property grids because it is a raw native pointer, which is meaningless to
        /// show and unsafe to edit.
        /// </summary>
        [Browsable(false)]
        public unsafe global::ISolidsSolidPositionManager* RawNativeModel
        {
            get
            {
                // Valid only while m_spNativeModel is undisposed, so callers must not keep the
                // pointer past Dispose.
                global::ISolidsSolidPositionManager* result = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Adds each destroyer at most once, so a repeated registration does not run the same
            // teardown twice.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
                m_PropertyDestroyer += destroyer;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// On the disposing path, CleanUp runs first, then the observer is disposed, then the
        /// model. The nested finally blocks make sure each later step still runs if an earlier one
        /// throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    CleanUp();
                }
                finally
                {
                    try
                    {
                        // The observer goes before the model so that no notification can reach a
                        // model that is already freed.
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Suppresses finalization so the native handles are not finalized again after an explicit
        /// dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void CleanUp()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }

}
