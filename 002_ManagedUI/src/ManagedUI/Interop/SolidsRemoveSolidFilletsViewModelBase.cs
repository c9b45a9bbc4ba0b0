/*
 * Base for a view model backed by a native manager. It implements PropertyChanged and
 * ErrorsChanged with explicit delegate fields, exposes the native manager pointer, and keeps a
 * chain of property destroyers. Derived classes add to that chain with RegisterPropertyDestroyer.
 * Dispose(true) runs the chain once, then disposes the model observer and last the native model,
 * each step in a finally so that a failure in one step still lets the next one run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using JalnoNor.ViewModels;

#pragma warning disable 436

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SolidsRemoveSolidFilletsViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        /// <summary>
        /// Backing delegates for the two events; add and remove replace them with newly combined
        /// delegates rather than changing them in place.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandler;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        /// <summary>
        /// Owner of the native manager; RawNativeModel reads through it, and Dispose(true) disposes
        /// it last.
        /// </summary>
        protected readonly global::SolidsRemoveSolidFilletsNativeModel m_spNativeModel;

        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly global::SolidsRemoveSolidFilletsObserverHandle m_spModelObserver;

        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        private void ReleaseNative()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // With no subscribers the field is null and nothing is raised.
            m_PropertyChangedHandler?.Invoke(value0, value1);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            m_ErrorsChangedHandler?.Invoke(value0, value1);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Each read fetches the pointer from m_spNativeModel again; Browsable(false) hides it from
        /// property grids.
        /// </summary>
        [Browsable(false)]
        public unsafe global::ISolidsRemoveSolidFilletsManager* RawNativeModel
        {
            get
            {
                global::ISolidsRemoveSolidFilletsManager* result = m_spNativeModel.GetNativeManager();
                GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // A destroyer already in the chain is not added again. Delegates compare equal when
            // their target and method match, so registering the same method of the same instance
            // twice leaves one entry.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseManaged();
                    return;
                }
                finally
                {
                    // The nested finally disposes the native model even if disposing the observer
                    // throws.
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize follows Dispose(true), so the finalizer path does not run after
            // explicit disposal.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void ReleaseManaged()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // Clearing the field before invoking means a second Dispose finds no chain. If one
            // destroyer throws, the rest of the multicast chain is skipped, but the finally in
            // Dispose still releases the observer and the model.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
