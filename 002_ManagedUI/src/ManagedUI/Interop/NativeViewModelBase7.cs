#pragma warning disable 0108, 0114
namespace ManagedUI.Interop
{
	using System;

	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;

	/// <summary>
	/// Base view model over the native solids hole/axis manager model.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public unsafe partial class NativeViewModelBase7 : IViewModelBase, IDisposable
	{
		/// <summary>
		/// The name of the IsInvalid property.
		/// </summary>
		public static string IsInvalidPropertyName;
		/// <summary>
		/// The error severity value.
		/// </summary>
		public static string ErrorSeverity;
		/// <summary>
		/// The warning severity value.
		/// </summary>
		public static string WarningSeverity;
		/// <summary>
		/// The information severity value.
		/// </summary>
		public static string InformationSeverity;

		/// <summary>The handlers of the <see cref="PropertyChanged"/> event.</summary>
		private PropertyChangedEventHandler m_PropertyChanged;

		/// <summary>The handlers of the <see cref="ErrorsChanged"/> event.</summary>
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>The handle to the native model.</summary>
		protected readonly global::SolidsHoleAxisManagerHandle m_spNativeModel;

		/// <summary>The native model proxy.</summary>
		protected global::IObservableModelProxy* m_pModelProxy;

		/// <summary>Whether a property destroyer is running.</summary>
		protected bool m_InPropertyDestroyer;

		/// <summary>The observer of the native model.</summary>
		private readonly global::SolidsHoleAxisManagerObserver m_spModelObserver;

		/// <summary>Whether or not this instance has been disposed.</summary>
		private bool m_IsDisposed;

		/// <summary>The registered property destroyers.</summary>
		private Action m_PropertyDestroyer;

		/// <summary>Occurs when a property value changes.</summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized accessors lock the instance, so concurrent subscribe and unsubscribe
			// calls cannot lose a handler.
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

		/// <summary>Raises the <see cref="PropertyChanged"/> event.</summary>
		[SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The handler list is copied to a local first, so a handler removed on another thread
			// after this read cannot cause a null call.
			PropertyChangedEventHandler handler = m_PropertyChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>Raises the <see cref="PropertyChanged"/> event for the given property.</summary>
		/// <param name="propertyName">The name of the changed property.</param>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>Occurs when the validation errors change.</summary>
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			// Synchronized accessors lock the instance, so concurrent subscribe and unsubscribe
			// calls cannot lose a handler.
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

		/// <summary>Raises the <see cref="ErrorsChanged"/> event.</summary>
		[SpecialName]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			// The handler list is copied to a local first, so a handler removed on another thread
			// after this read cannot cause a null call.
			EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>Raises the <see cref="ErrorsChanged"/> event for the given property.</summary>
		/// <param name="propertyName">The name of the property.</param>
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>Gets the raw native model.</summary>
		[Browsable(false)]
		public global::ISolidsHoleAxisManager* RawNativeModel
		{
			get
			{
				// The pointer stays valid only while this instance and its handle are undisposed;
				// callers must not keep it longer.
				global::ISolidsHoleAxisManager* model = m_spNativeModel.GetModel();
				GC.KeepAlive(this);
				return model;
			}
		}

		/// <summary>Registers a property destroyer once.</summary>
		/// <param name="destroyer">The destroyer to register.</param>
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// A destroyer already in the invocation list is not added again, so each runs once
			// even if registered repeatedly.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}

			GC.KeepAlive(this);
		}

		/// <summary>Releases unmanaged and - optionally - managed resources.</summary>
		/// <param name="disposing">true: Call from public Dispose method.</param>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Derived cleanup runs first, while the native model and observer are still
					// alive.
					InnerDispose();
				}
				finally
				{
					// The observer is released before the model it watches, and the nested finally
					// still releases the model if the observer's disposal throws.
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

		/// <summary>Disposes this instance.</summary>
		public void Dispose()
		{
			// Finalization is suppressed only after disposal has completed.
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private void InnerDispose()
		{
			// Runs each registered property destroyer once.
			System.Action destroyer = this.m_PropertyDestroyer;
			this.m_PropertyDestroyer = null;
			destroyer?.Invoke();
		}
	}
}
#pragma warning restore 0108, 0114
