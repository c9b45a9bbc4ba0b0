/*
 * Base for a view model wrapping a native manager. It provides PropertyChanged and ErrorsChanged
 * through explicit delegate fields, exposes the raw manager pointer, wraps native entity
 * collections, and keeps a chain of property destroyers. Dispose(true) first invokes that chain
 * once, then disposes the observer handle and, in a nested finally, the native model, so each
 * release is attempted even if an earlier step throws.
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
    public partial class SolidsRepairSmallFacesViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        /// <summary>
        /// Event storage; the synchronized add and remove accessors swap in combined or reduced
        /// delegates.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandler;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

        /// <summary>
        /// Native model wrapper; read by RawNativeModel and disposed as the final step of
        /// Dispose(true).
        /// </summary>
        protected readonly global::SolidsRepairSmallFacesNativeModel m_spNativeModel;

        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly global::SolidsRepairSmallFacesObserverHandle m_spModelObserver;

        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        private void ReleaseNative()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // The lock is taken on this instance, so two threads subscribing at once both end up
            // in the chain.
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
            // A null field, meaning no subscribers, makes this a no-op.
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
        /// Fetches the pointer from m_spNativeModel on every read; Browsable(false) keeps it out of
        /// property grids.
        /// </summary>
        [Browsable(false)]
        public unsafe global::ISolidsRepairSmallFacesManager* RawNativeModel
        {
            get
            {
                global::ISolidsRepairSmallFacesManager* result = m_spNativeModel.GetNativeManager();
                GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Skips a destroyer that is already present; two delegates for the same method on the
            // same target are equal, so duplicate registration keeps one entry.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Wraps the native collection pointer in a new SolidEntityReferenceViewModelCollection and
        /// stores it in the caller's field through ref; whatever the field held before is
        /// overwritten here, not disposed.
        /// </summary>
        protected unsafe void CreateSolidEntityReferences(ref SolidEntityReferenceViewModelCollection field, global::ISolidEntityReferenceCollection* collection)
        {
            field = new SolidEntityReferenceViewModelCollection(collection);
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
                    // The native model is disposed from the inner finally, so it is released even
                    // if the observer's Dispose throws.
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
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void ReleaseManaged()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // The field is cleared before the chain runs, so a repeated Dispose invokes nothing.
            // An exception in one destroyer stops the remaining ones, yet the observer and the
            // model are still released by Dispose's finally.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
	
}
