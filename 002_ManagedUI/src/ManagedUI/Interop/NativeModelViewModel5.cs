/*
 * Base view model over the native constant-fillet manager: the manager pointer lives in a
 * NativeFilletManagerHandle, a model observer handle starts around a null pointer, and helpers
 * raise PropertyChanged and ErrorsChanged. Derived classes such as DialogViewModel5 register
 * destroyer actions for their properties and reach the manager through NativeModel, which
 * dereferences RawNativeModel. Dispose(true) runs the destroyers once, disposes the observer
 * handle, and disposes the manager handle last, each in a finally. Dispose(false) does nothing
 * here.
 */
using JalnoNor.ViewModels;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeModelViewModel5
		: IViewModelBase, IDisposable
	{
		public static String IsInvalidPropertyName;

        public static String ErrorSeverity;
        public static String WarningSeverity;
        public static String InformationSeverity;

		public virtual event PropertyChangedEventHandler PropertyChanged;
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		unsafe public NativeModelViewModel5(global::ISolidsConstantFilletManager* pNativeModel)
		{
			m_spNativeModel = new NativeFilletManagerHandle(pNativeModel);
			m_spModelObserver = new ModelObserverHandle16(null);
		}

		/// <summary>
		/// The native manager, for calls such as NativeModel.OnOKCommand().
		/// </summary>
		unsafe protected ref global::ISolidsConstantFilletManager NativeModel => ref *RawNativeModel;

        protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
        {
            // The local copy keeps the call from hitting null if the last handler is removed after
            // the check.
            var handler = PropertyChanged;
            if (handler != null)
                handler(value0, value1);
        }

        public virtual void RaisePropertyChanged(String propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void raise_ErrorsChanged(Object value0, DataErrorsChangedEventArgs value1)
        {
            var handler = ErrorsChanged;
            if (handler != null)
                handler(value0, value1);
        }

        public void RaiseErrorsChanged(String propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

		[Browsable(false)]
		unsafe public global::ISolidsConstantFilletManager* RawNativeModel
		{
			get
			{
				// The pointer is read from the holder on each call; KeepAlive keeps this object,
				// and so its handle, reachable until the read completes.
				ISolidsConstantFilletManager* modReturn = m_spNativeModel.GetNativePointer();
				GC.KeepAlive(this);
				return modReturn;
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// The destroyer is added only if no equal delegate is already in the invocation list,
			// so a method registered twice still runs once.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
				m_PropertyDestroyer += destroyer;

			GC.KeepAlive(this);
		}

		unsafe protected void InitializeEntityCollection(ref SolidEntityReferenceViewModelCollection field, global::ISolidEntityReferenceCollection* collection)
		{
			// Writes a new wrapper into the caller's field through ref.
			field = new SolidEntityReferenceViewModelCollection(collection);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
		{
			if (bDisposing)
			{
				try
				{
					// Destroyers run before the handles are disposed, while the native manager
					// pointer is still held.
					DisposeResources();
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
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		protected readonly NativeFilletManagerHandle m_spNativeModel;
		unsafe protected global::IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer = false;
		private readonly ModelObserverHandle16 m_spModelObserver;
		private bool m_IsDisposed = false;
		private Action m_PropertyDestroyer = null;

		private void DisposeResources()
		{
			// Runs each registered property destroyer once.
			Action destroyer = m_PropertyDestroyer;
			m_PropertyDestroyer = null;
			destroyer?.Invoke();
		}
	}  // NativeModelViewModel5
}
