/*
 * Wraps a native face-face fillet manager pointer in a handle and gives a WPF-style view model
 * around it, with property-change and error notifications and two integer properties that notify
 * on every set. Derived classes register command and property setters through the Register
 * methods. Dispose(true) calls each setter with null, resets the native handle and then disposes
 * the observer handle and the native handle. The nested finally blocks make each disposal run even
 * when an earlier step throws. HasErrors is always false and GetErrors always returns an empty
 * sequence.
 */
using System;
using System.Collections.Generic;

namespace ManagedUI.Interop
{
	/// <summary>
	/// The root of the face-face fillet dialog: it holds the ISolidsFaceFaceFilletManager the host
	/// hands over, as ViewModelBase7 holds the change-face-colour manager.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public partial class FaceFaceFilletViewModelBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
	{
		/// <summary>
		/// Backing delegate for PropertyChanged; its add and remove accessors are synchronized on
		/// this instance, so concurrent subscriptions do not lose handlers.
		/// </summary>
		private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
		private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
		/// <summary>
		/// Built from the constructor's pointer; RawNativeModel reads the manager back through it,
		/// ReleaseManagedState resets it and Dispose disposes it last.
		/// </summary>
		protected readonly global::NativeFaceFilletHandle m_spNativeModel;
		/// <summary>
		/// Created with null; Dispose disposes it after managed state is released but before the
		/// native handle.
		/// </summary>
		private readonly global::ModelObserverHandle9 m_spModelObserverImpl;
		private bool m_IsDisposed;
		/// <summary>
		/// Multicast delegate: each RegisterCommandDestroyer call adds a setter, so one invocation
		/// with null reaches every registered command setter in registration order.
		/// </summary>
		private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
		/// <summary>
		/// Typed as Delegate so setters for properties of different T can share one list; this is
		/// why ReleaseManagedState must use DynamicInvoke.
		/// </summary>
		private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers = new System.Collections.Generic.List<System.Delegate>();

		public unsafe FaceFaceFilletViewModelBase(global::ISolidsFaceFaceFilletManager* pNativeModel)
		{
			m_spNativeModel = new global::NativeFaceFilletHandle(pNativeModel);
			m_spModelObserverImpl = new global::ModelObserverHandle9(null);
		}

		/// <summary>
		/// The native manager, for calls such as NativeModel.OnOKCommand().
		/// </summary>
		protected unsafe ref global::ISolidsFaceFaceFilletManager NativeModel => ref *RawNativeModel;

		/// <summary>
		/// Commands and properties are nulled first, disposing each wrapper, and the native model
		/// is reset after that. The destroyers run once: a second call finds none.
		/// </summary>
		private void ReleaseManagedState()
		{
			// Nulling the field after the call means a repeated release finds no command setters
			// to run.
			var commandDestroyer = m_CommandDestroyer;
			if (commandDestroyer != null) {
				commandDestroyer(null);
				m_CommandDestroyer = null;
			}
			// DynamicInvoke with a one-element array holding null passes null as each setter's
			// single argument.
			foreach (System.Delegate propertyDestroyer in m_PropertyDestroyers) {
				propertyDestroyer.DynamicInvoke(new object[] { null });
			}
			m_PropertyDestroyers.Clear();
			// The reset comes after all setters, so any setter that uses the native model runs
			// while the handle is still set.
			m_spNativeModel.reset();
			if (!m_IsDisposed) {
				m_IsDisposed = true;
			}
		}

		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance for the duration of the accessor, making the +=
			// on the field atomic with respect to the remove accessor.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged -= value;
			}
		}

		protected virtual void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Copying to a local keeps a concurrent remove between the null check and the call
			// from leaving the handler null.
			var handler = m_PropertyChanged;
			if (handler != null) {
				handler(sender, e);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			OnPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged -= value;
			}
		}

		protected virtual void OnErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs e)
		{
			var handler = m_ErrorsChanged;
			if (handler != null) {
				handler(sender, e);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			OnErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// NativeModel dereferences this pointer to return a ref, so it depends on the handle not
		/// having been reset.
		/// </summary>
		public unsafe global::ISolidsFaceFaceFilletManager* RawNativeModel
		{
			get
			{
				return m_spNativeModel.GetManager();
			}
		}

		protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
		{
			m_CommandDestroyer += setter;
		}

		protected void RegisterPropertyDestroyer<T>(System.Action<T> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// With disposing false nothing is released.
			if (disposing) {
				// If ReleaseManagedState throws, the observer and the native handle are still
				// disposed; if the observer's Dispose throws, the native handle is still disposed.
				try {
					ReleaseManagedState();
				} finally {
					try {
						m_spModelObserverImpl.Dispose();
					} finally {
						m_spNativeModel.Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		public virtual bool HasErrors => false;
		public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();

		private int m_OperationType;

		public int OperationType
		{
			get { return m_OperationType; }
			// The event fires on every set, even when the value is unchanged.
			set { m_OperationType = value; RaisePropertyChanged("OperationType"); }
		}

		private int m_HoldLineType;

		public int HoldLineType
		{
			get { return m_HoldLineType; }
			set { m_HoldLineType = value; RaisePropertyChanged("HoldLineType"); }
		}
	}
}
