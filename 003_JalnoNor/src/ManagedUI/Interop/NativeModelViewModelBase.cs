/*
 * Base view model for dialogs backed by a native ISolidsManualPatternManager: it wraps the raw
 * pointer in a NativePatternManagerHandle, exposes it through RawNativeModel and NativeModel, and
 * raises PropertyChanged and ErrorsChanged for bindings. Derived setters register callbacks that
 * reassign their properties. Dispose(true) runs ReleaseResources, which calls every registered
 * callback with null so the properties clear and dispose their values, then resets the native
 * handle; the observer and native handles are disposed after that. No errors are ever reported:
 * HasErrors is always false and GetErrors always returns an empty array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using JalnoNor.Interop;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class NativeModelViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Holder of the native manager pointer; reads go through GetPatternManager, which
        /// dereferences the holder's first slot.
        /// </summary>
        protected readonly NativePatternManagerHandle m_spNativeModel;
        private readonly ModelObserverHandle2 m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// One multicast delegate for all command setters, so teardown can clear every command with
        /// a single call.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Setters of different property types, kept as plain Delegate so one list can hold them
        /// all; they are invoked reflectively on teardown.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        public NativeModelViewModelBase(global::ISolidsManualPatternManager* pNativeModel)
        {
            m_spNativeModel = new NativePatternManagerHandle(pNativeModel);
            // Created holding a null pointer.
            m_spModelObserverImpl = new ModelObserverHandle2(null);
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected ref global::ISolidsManualPatternManager NativeModel => ref *RawNativeModel;

        #region Events

        public virtual event PropertyChangedEventHandler PropertyChanged;

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        #endregion

        #region Properties

        public global::ISolidsManualPatternManager* RawNativeModel
        {
            get
            {
                global::ISolidsManualPatternManager* nativeModel = m_spNativeModel.GetPatternManager();
                // Keeps this object, and with it the handle, reachable until the pointer has been
                // read.
                GC.KeepAlive(this);
                return nativeModel;
            }
        }

        #endregion

        #region Public Member Functions

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
            {
                handler(this, new DataErrorsChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Protected Member Functions

        protected void RegisterPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterPropertyDestroyer2(Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterPropertyDestroyer3(Action<SolidEntityReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterPropertyDestroyer4(Action<SolidInstanceReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Each setter is combined into the multicast delegate, so duplicates are kept and all
            // run, in registration order, when it is invoked.
            m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }

        protected void SetInstanceReferences(Action<SolidInstanceReferenceViewModelCollection> setter, global::ISolidInstanceReferenceCollection* collection)
        {
            setter(new SolidInstanceReferenceViewModelCollection(collection));
            GC.KeepAlive(this);
        }

        protected void SetEntityReferences(Action<SolidEntityReferenceViewModelCollection> setter, global::ISolidEntityReferenceCollection* collection)
        {
            setter(new SolidEntityReferenceViewModelCollection(collection));
            GC.KeepAlive(this);
        }

        #endregion

        #region Private Member Functions

        private void ReleaseResources()
        {
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                // Runs each registered command setter with null; each clears its property and
                // disposes the old command if it implements IDisposable.
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach (Delegate destroyer in m_PropertyDestroyers)
            {
                // DynamicInvoke lets one loop call Action<T> setters of different T; the single
                // null argument binds to any of their reference-type parameters.
                destroyer.DynamicInvoke(new object[] { null });
            }

            // Comes after the setters, so no command that forwards to NativeModel is still stored
            // in a property when the handle is reset.
            m_spNativeModel.reset();

            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Standard destructor
        /// </summary>
        /// <param name="disposing">The method was invoked in an attempt to destroy this object.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The nested finally blocks dispose the observer handle and then the native
                    // handle even if ReleaseResources or the observer disposal throws.
                    ReleaseResources();
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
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
            // Teardown already ran in Dispose(true), so finalization is not needed afterwards.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion

        public virtual bool HasErrors => false;
        public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
