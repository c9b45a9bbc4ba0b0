/*
 * Serves as the base for view models backed by a native simple-style object. The constructor wraps
 * the native pointer, and a null observer pointer, in holder handles, and RawNativeModel reads the
 * pointer back from its holder. Derived classes raise PropertyChanged and ErrorsChanged through
 * the helper methods and may register property destroyers. Dispose(true) runs those destroyers
 * once, then frees the observer holder and then the model holder. Each step sits in a finally so a
 * failure in one does not skip the rest.
 */
using System;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NotifyingModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        protected readonly NativeSimpleStyleHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Every derived DestroyXProperty method sets this flag to true; this class itself never
        /// reads or clears it.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly NativeModelObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// A multicast delegate of registered destroyers. It grows through
        /// RegisterPropertyDestroyer and is emptied by ReleaseManagedState.
        /// </summary>
        private Action m_PropertyDestroyer;

        public unsafe NotifyingModelBase(ISolidsHoleSimpleStyle* pNativeModel)
        {
            m_spNativeModel = new NativeSimpleStyleHandle(pNativeModel);
            m_spModelObserver = new NativeModelObserverHandle(null);
        }

        #region Events

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the event to a local before the null check means a handler removed between the
        /// check and the call cannot cause a NullReferenceException.
        /// </summary>
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
                handler(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        #endregion

        #region Public properties

        [Browsable(false)]
        public unsafe ISolidsHoleSimpleStyle* RawNativeModel
        {
            get
            {
                return m_spNativeModel.GetModel();
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Adds the destroyer only if an equal delegate (same method and target) is not already in
        /// the invocation list, so registering one destroyer twice still runs it once.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
                m_PropertyDestroyer += destroyer;
        }

        #endregion

        #region Destructors and Finalizers

        /// <summary>
        /// With isDisposing false nothing runs, and both holders stay allocated.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
            try
            {
                ReleaseManagedState();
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

        public void Dispose()
        {
            Dispose(true);
            // Stops a finalizer, if a derived type declares one, from running again after explicit
            // disposal.
            GC.SuppressFinalize(this);
        }

        #endregion

        private void ReleaseManagedState()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            // The field is cleared before invoking, so a second Dispose finds null and runs no
            // destroyers. If one destroyer throws, the ones after it in the list are skipped, but
            // Dispose's finally still frees the native holders.
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
}
