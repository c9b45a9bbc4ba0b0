/*
 * Base for the manager-level view models: it wraps the native ISolidsAlignToFaceManager pointer in
 * a NativeManagerHandle, creates an observer handle over null, raises PropertyChanged and
 * ErrorsChanged, and reports no validation errors. Derived setters register destroyers here,
 * command setters combined into one Action<ICommand> and child setters kept in a List<Delegate>.
 * Dispose(true) runs InternalRelease, which calls every destroyer with null and clears the manager
 * slot, then disposes the observer and manager handles in nested finally blocks so each step runs
 * even if an earlier one throws.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Input;
    using MCCoreBase.Interop;
    using JalnoNor.Interop;
    using MCCoreBase.ViewModels.Entity;
     

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ManagerViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object value0, global::System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // Copied to a local so a subscriber leaving between the check and the call cannot
            // cause a null invocation.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object value0, global::System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            var handler = this.ErrorsChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        protected readonly global::NativeManagerHandle m_spNativeModel = null;
        private readonly global::NativeObserverHandle5 m_spModelObserverImpl = null;

        /// <summary>
        /// The handle exists before any derived constructor body runs, which the derived command
        /// lambdas rely on when they reach NativeModel.
        /// </summary>
        public unsafe ManagerViewModelBase(global::ISolidsAlignToFaceManager* pNativeModel)
        {
            m_spNativeModel = new global::NativeManagerHandle(pNativeModel);
            m_spModelObserverImpl = new global::NativeObserverHandle5(null);
        }

        /// <summary>
        /// The native manager, for calls such as NativeModel.OnOKCommand().
        /// </summary>
        protected unsafe ref global::ISolidsAlignToFaceManager NativeModel => ref *RawNativeModel;

        private bool m_IsDisposed = false;

		private void InternalRelease()
		{
            {
                Action<ICommand> destroyer = m_CommandDestroyer;
                if (destroyer != null)
                {
                    // Calls every registered command setter, in registration order, with null;
                    // clearing the field keeps a second release from calling them again.
                    destroyer.Invoke(null);
                    m_CommandDestroyer = null;
                }
            }
            {
                foreach (var destroyer in this.m_PropertyDestroyers)
                {
                    // DynamicInvoke is needed because the list holds setters of different delegate
                    // types. The list is not cleared, but a second pass is harmless: each setter
                    // then replaces null with null and does nothing.
                    destroyer.DynamicInvoke(new object[] { null });
                }
            }
            // Runs after the destroyers, so children and commands are disposed while the manager
            // pointer is still set; afterwards RawNativeModel returns null.
            this.m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
		}

		private void InternalFinalize()
		{
		}

        public unsafe global::ISolidsAlignToFaceManager* RawNativeModel
        {
            get
            {
                var retValue = m_spNativeModel.GetNativeManager();
                GC.KeepAlive(this);
                return retValue;
            }
        }

        protected void RegisterSolidParametersDestroyer(System.Action<SolidsAlignToFaceSolidParametersViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterEntityReferencesDestroyer(System.Action<EntityReferenceViewModelCollection> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // += combines delegates, so a setter registered twice runs twice on release.
            m_CommandDestroyer += setter;
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bDisposing)
		{
			// Nothing is released on the false path; handles are disposed only through an explicit
			// Dispose.
			if (bDisposing)
			{
				try
				{
					this.InternalRelease();
				}
				finally
				{
					try
					{
						this.m_spModelObserverImpl.Dispose();
					}
					finally
					{
						try
						{
							this.m_spNativeModel.Dispose();
						}
						finally
						{
						}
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

        readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

        private Action<ICommand> m_CommandDestroyer = null;

    	public virtual bool HasErrors => false;
    	public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
    }
}
