/*
 * Holds the shared plumbing for view models backed by a native model: synchronized PropertyChanged
 * and ErrorsChanged events, a reference to the native model and to its observer, and a list of
 * destroyer delegates. The raise methods copy the handler before calling it, and RawNativeModel
 * reads the model pointer through NativeModelReference. Dispose(true) runs DestroyNativeState and
 * then disposes the observer and model references in nested finally blocks; Dispose(false) does
 * nothing here.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using JalnoNor.ViewModels;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeBackedViewModel : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        protected readonly NativeModelReference m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly NativeObserverReference m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        /// <summary>
        /// The add and remove accessors are marked Synchronized, so they lock on the instance, and
        /// concurrent subscriptions cannot lose each other's handlers.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
            }
        }

        /// <summary>
        /// The handler is copied to a local first, so a remove on another thread between the null
        /// check and the call cannot make the call fail on null.
        /// </summary>
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Raises with this as the sender whatever the caller passes; with no subscribers it does
        /// nothing.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
            }
        }

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        [Browsable(false)]
        public unsafe ISolidsHoleOperation* RawNativeModel
        {
            // GC.KeepAlive keeps this view model, and with it the reference that owns the holder,
            // reachable until the pointer has been read.
            get
            {
                ISolidsHoleOperation* model = m_spNativeModel.GetModel();
                GC.KeepAlive(this);
                return model;
            }
        }

        /// <summary>
        /// Delegates are equal when they have the same target and method, so registering the same
        /// destroyer twice adds it only once; for example, two calls with DestroyLevelProperty
        /// leave a single entry.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
        }

        /// <summary>
        /// The observer is disposed before the model reference, and the model is disposed even if
        /// the observer disposal throws.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyNativeState();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Calls Dispose(true) and then stops finalization, because the native references have
        /// already been released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Assigns through ref, so the caller's field gets a new wrapper on every call.
        /// </summary>
        protected unsafe void CreateFitCollection(ref SolidsHoleFitViewModelCollection field, ISolidsHoleFitCollection* collection)
        {
            field = new SolidsHoleFitViewModelCollection(collection);
        }

        /// <summary>
        /// Passes the native collection on as NativeRecord36* along with wrapping and option
        /// unchanged.
        /// </summary>
        protected unsafe void CreateStyleCollection(ref ViewModelProxyCollection field, ISolidsHoleStyleCollection* collection, ViewModelProxyCollection.ProxyWrapping wrapping, int option)
        {
            field = new ViewModelProxyCollection((NativeRecord36*)collection, wrapping, option);
        }

        private void DestroyNativeState()
        {
            // Nothing native is held here.
        }
    }
}
