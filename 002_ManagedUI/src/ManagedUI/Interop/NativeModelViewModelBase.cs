/*
 * Base view model bound to a native model handle, providing the change notifications that bindings
 * listen to. Subscriptions to PropertyChanged and ErrorsChanged are combined under a lock on the
 * instance, and raising them copies the delegate first. Derived classes register property
 * destroyers. Dispose(true) runs those destroyers once, then disposes the model observer, then the
 * native model handle, each step inside finally so later steps still run if earlier ones throw.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	// ===============================================================================
	// Create definition for public class 'NativeModelViewModelBase'                            
	// ===============================================================================
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeModelViewModelBase : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		/// <summary>
		/// This handle is disposed last, after the destroyers and the observer.
		/// </summary>
		protected readonly NativeThreadDirectionHandle m_spNativeModel;
		protected unsafe IObservableModelProxy* m_pModelProxy;
		/// <summary>
		/// Derived destroyers set this flag while they tear down their child view models.
		/// </summary>
		protected bool m_InPropertyDestroyer;
		private readonly NativeThreadDirectionObserver m_spModelObserver;
		private bool m_IsDisposed;
		/// <summary>
		/// A multicast delegate that chains the registered destroyers; it is null until the first
		/// one is registered.
		/// </summary>
		private Action m_PropertyDestroyer;

		// ---------------------------------------=#= Public Events =#=--------------------------------------
		#region PropertyChanged Event

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks this instance, so concurrent add and remove calls cannot lose a
			// subscriber while the delegate is recombined.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}
		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			// Copying to a local means a handler removed on another thread after the null check
			// cannot turn the call into a null dereference.
			PropertyChangedEventHandler handler = m_PropertyChanged;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion // PropertyChanged Event

        /// <summary>
        /// A get-only auto-property can be assigned only during construction; otherwise it reads
        /// false.
        /// </summary>
        public virtual bool HasErrors
        {
            get;
        }

        #region ErrorsChanged Event

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        #endregion // ErrorsChanged Event

        // ------------------------------------- Properties---------------------------------------- -

        public bool IsInvalid
        {
            get;
        }

        [Browsable(false)]
        public unsafe ISolidsHoleThreadedStyle.IEditableThreadDirectionEnum* RawNativeModel
        {
            get
            {
                try
                {
                    // The pointer comes from m_spNativeModel. The KeepAlive in finally keeps this
                    // object reachable until the pointer has been read.
                    return m_spNativeModel.GetNativePointer();
                }
                finally
                {
                    GC.KeepAlive(this);
                }
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Array.LastIndexOf compares with delegate equality (same target and method), so
            // registering the same destroyer twice still leaves one entry and it runs once.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        // ------------------------------------- Destructors---------------------------------------- -
        #region Dispose

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // Only the true path releases anything here; with false, nothing happens at this
            // level.
            if (A_0)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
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
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }


        #endregion // Dispose

       private void OnDispose()
       {
          // Runs each registered property destroyer once.
          System.Action destroyer = this.m_PropertyDestroyer;
          // The field is cleared before invoking. A second Dispose then finds null, and a
          // destroyer that registers again during the call starts a new list.
          this.m_PropertyDestroyer = null;
          destroyer?.Invoke();
       }
    }
}
