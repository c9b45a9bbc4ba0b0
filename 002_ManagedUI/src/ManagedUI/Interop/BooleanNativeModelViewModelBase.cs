/*
 * Holds a handle to a native boolean manager and an observer handle. It also raises
 * PropertyChanged and ErrorsChanged on behalf of derived view models. Derived classes queue
 * teardown actions through RegisterPropertyDestroyer. Dispose(true) runs them once in CleanUp,
 * then disposes the observer handle, then disposes the native model handle, with each later step
 * in a finally so it runs even if an earlier one throws. RawNativeModel reads the manager pointer
 * through the handle on every access.
 */
namespace ManagedUI.Interop
{
    #pragma warning disable 1591 // Do not warn if an Interop code file is missing documentation

    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class BooleanNativeModelViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        protected readonly global::SolidsBooleanNativeHandle m_spNativeModel;
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Derived destroy methods set this to true before clearing a property.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly global::BooleanModelObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;
        /// <summary>Occurs when a property value changes.</summary>
        /// <remarks>On the .NET 4.0 framework, this event is thread-safe.</remarks>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>Raises the <see cref="PropertyChanged"/> event.</summary>
        [SpecialName]
        protected virtual void raise_PropertyChanged(object _sender, PropertyChangedEventArgs _property)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null test and the call cannot leave a null to invoke.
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
        /// Hidden from property grids, since a raw native pointer cannot be shown or edited there.
        /// </summary>
        [Browsable(false)]
        public unsafe global::ISolidsBooleanManager* RawNativeModel
        {
            get
            {
                global::ISolidsBooleanManager* result = m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Array.LastIndexOf compares delegates by target and method, so the same destroy
            // method on the same instance is added only once. A second registration of one
            // destroyer finds it at index 0 and is ignored.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
                m_PropertyDestroyer += destroyer;
            GC.KeepAlive(this);
        }

        protected unsafe void InitializeEntityCollection(ref JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection field, global::ISolidEntityReferenceCollection* collection)
        {
            // Wraps the native collection pointer in a new managed collection and stores it in the
            // caller's field by reference.
            field = new JalnoNor.ViewModels.SolidEntityReferenceViewModelCollection(collection);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing is released in this class. Handles and destroyers are
            // touched only on the Dispose(true) path.
            if (disposing)
            {
                try
                {
                    // Destroyers run first, while the observer and native model are still alive,
                    // so their change events and disposals happen before either handle is
                    // released.
                    CleanUp();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        // The native model handle is released last, after the observer, and even
                        // if the observer's Dispose throws.
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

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
            // The field is cleared before invoking, so a second Dispose finds null and runs
            // nothing. A destroyer that registers again while running adds to the new, empty list
            // instead of the one being invoked.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }

}
