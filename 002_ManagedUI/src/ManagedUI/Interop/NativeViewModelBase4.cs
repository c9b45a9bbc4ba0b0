using System;
using System.ComponentModel;
using JalnoNor.ViewModels;

namespace ManagedUI.Interop
{
	#region NativeViewModelBase4 Class

    /// <summary>
    /// A base class for wrapping MVVM model classes easily.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase4 : IViewModelBase, IDisposable
    {
        #region Cleanup

        /// <summary>
        /// Only passes false, and Dispose(bool) here does nothing when the flag is false, so the
        /// finalizer releases no native handles itself; each handle has its own finalizer for that.
        /// </summary>
        ~NativeViewModelBase4()
        {
            Dispose(false);
        }

        /// <summary>
        /// Handles quick and timely release of the comresource
        /// when you are finished using it, otherwise it may be
        /// actively referenced elsewhere by the WPF system
        /// until the system's Garbage-Collector gets around to
        /// cleaning it up.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nested finally blocks set the order: properties first, then the observer, then
                // the model. A failure in one step still lets the later steps run.
                try
                {
                    // Properties go first, because their teardown raises change notifications
                    // while the native model is still alive.
                    ReleaseProperties();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        // The model handle is released last, after the observer that watches it.
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Implementation of IDisposable.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // This object will be cleaned up by the Dispose method. 
            // Therefore try suppress call to finalize in case it was called implicitly.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
		#endregion

        public static string IsInvalidPropertyName = "IsInvalid";

        public static string ErrorSeverity = "Error";
        public static string WarningSeverity = "Warning";
        public static string InformationSeverity = "Information";

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged( Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The handler is copied to a local first, so a subscriber removed on another thread
            // between the null check and the call causes no null reference.
            var eh = PropertyChanged;
            if( eh != null)
                eh(sender, e);
        }

        public virtual void RaisePropertyChanged( string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged( Object sender, System.ComponentModel.DataErrorsChangedEventArgs e)
        {
            var eh = ErrorsChanged;
            if( eh != null)
                eh(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        [System.ComponentModel.Browsable(false)]
        public unsafe ISolidsCircularPatternManager* RawNativeModel
        {
            get
            {
                // The pointer is borrowed from the handle; it stays valid only until the handle is
                // disposed.
                ISolidsCircularPatternManager* retVal = m_spNativeModel.get();
                GC.KeepAlive(this);
                return retVal;
            }
        }

        protected readonly global::NativeModelHandle m_spNativeModel;   // ATL Smart Pointer
        protected unsafe IObservableModelProxy* m_pModelProxy;
        
        // Administrative variables
        protected bool m_InPropertyDestroyer = false;

        // Provide access for derived classes to hook destroyer callbacks.
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Adds a destroyer only if it is not already in the chain, so registering twice still
            // runs it once. The first registration is always added.
            if (m_PropertyDestroyer == null || Array.LastIndexOf( m_PropertyDestroyer.GetInvocationList(), destroyer) == -1  )
                m_PropertyDestroyer += destroyer;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The ref field is replaced outright; any collection it held before is not disposed here.
        /// </summary>
        protected unsafe void InitInstanceCollection(ref SolidInstanceReferenceViewModelCollection field, ISolidInstanceReferenceCollection* collection )
        {
            field = new SolidInstanceReferenceViewModelCollection( collection );
        }
    
        protected unsafe void InitEntityCollection(ref SolidEntityReferenceViewModelCollection field, ISolidEntityReferenceCollection* collection )
        {
            field = new SolidEntityReferenceViewModelCollection( collection );
        }

        private readonly NativeModelObserver m_spModelObserver;    // ATL Smart Pointer
        private bool m_IsDisposed = false;

        private Action m_PropertyDestroyer;

        private void ReleaseProperties()
        {
            // Runs each registered property destroyer once.
            System.Action destroyer = this.m_PropertyDestroyer;
            this.m_PropertyDestroyer = null;
            destroyer?.Invoke();
        }
    }
    #endregion
}
