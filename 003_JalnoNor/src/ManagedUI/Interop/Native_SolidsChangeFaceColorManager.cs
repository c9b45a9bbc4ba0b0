/*
 * Wraps native holders for a model and an observer in disposable handles, and defines
 * ViewModelBase7, which disposes one of each with itself. NativeModelHandle4 reads the model
 * pointer out of the first slot of its holder, and ModelObserverHandle9 allocates its holder from
 * a raw pointer. ViewModelBase7 implements change and error notification and collects destroyer
 * delegates that subclasses register from their property setters. On Dispose(true) it runs those
 * destroyers with null and resets the model. It then disposes the observer handle and finally the
 * model handle, each step in a finally so that a throw in one does not skip the next.
 */
using System;
using System.Collections.Generic;

public sealed partial class NativeModelHandle4 : System.IDisposable
{
	private unsafe App.NativeLayouts.NativeModelImpl* pPtr;

	public unsafe global::ISolidsChangeFaceColorManager* GetModel()
	{
		// The holder's first pointer-sized slot holds the model pointer, so pPtr is reinterpreted
		// as a pointer to that pointer and dereferenced; pPtr must still point at a live holder.
		return *(global::ISolidsChangeFaceColorManager**)pPtr;
	}

	public unsafe global::ISolidsChangeFaceColorManager* op_MemberSelection()
	{
		// Returns the same dereferenced pointer as GetModel.
		return *(global::ISolidsChangeFaceColorManager**)pPtr;
	}

	public unsafe void reset()
	{
		// Passes the holder pointer itself to NativeModule, not the model pointer read from it.
		NativeModule.ResetModel(pPtr);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		// The disposing flag only chooses which helper runs; both free the holder the same way.
		if (disposing) {
			DisposeHandle();
		} else {
			FinalizeHandle();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		// Suppressing finalization after Dispose(true) keeps the runtime from finalizing this
		// object once its holder has been freed here.
		System.GC.SuppressFinalize(this);
	}

	/// <summary>
	/// The field is passed by ref, so FreeHolder can update the stored pointer itself.
	/// </summary>
	private unsafe void DisposeHandle()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void FinalizeHandle()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}
}

public sealed partial class ModelObserverHandle9 : System.IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe ModelObserverHandle9(void* p)
	{
		// NewHolder returns an untyped holder pointer, which is cast to NimbusSlot* and kept for
		// reset and for freeing.
		this.pPtr = (App.NativeLayouts.NimbusSlot*)Module1.NewHolder(p);
	}

	private unsafe App.NativeLayouts.NimbusSlot* pPtr;

	public unsafe void reset(ManagedUI.Interop.NativeObserverContext* ptr)
	{
		// ResetObserver receives both this handle's holder and a context pointer supplied by the
		// caller.
		NativeModule.ResetObserver(pPtr, ptr);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		if (disposing) {
			DisposeHandle();
		} else {
			FinalizeHandle();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
	}

	private unsafe void DisposeHandle()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void FinalizeHandle()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}
}

namespace ManagedUI.Interop
{
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public partial class ViewModelBase7 : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
	{
		private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
		private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
		/// <summary>
		/// Disposed last in Dispose(true), after ReleaseManagedState has already called reset on
		/// it.
		/// </summary>
		protected readonly global::NativeModelHandle4 m_spNativeModel;
		private readonly global::ModelObserverHandle9 m_spModelObserverImpl;
		private bool m_IsDisposed;
		private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
		/// <summary>
		/// Setters of differing property types share this list, so they are stored as Delegate and
		/// called through DynamicInvoke.
		/// </summary>
		private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;

		private void ReleaseManagedState()
		{
			// The command destroyer is a single multicast delegate. Invoking it with null runs
			// every registered command setter, and the field is then nulled so a second release
			// does not run them again.
			var commandDestroyer = m_CommandDestroyer;
			if (commandDestroyer != null) {
				commandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (System.Delegate propertyDestroyer in m_PropertyDestroyers) {
				// Each setter receives one null argument whatever its parameter type; an exception
				// thrown inside a setter arrives wrapped in TargetInvocationException.
				propertyDestroyer.DynamicInvoke(new object[] { null });
			}
			// The model is reset only after every command and property has been cleared, so
			// setters that dispose values run before the reset.
			m_spNativeModel.reset();
			if (!m_IsDisposed) {
				m_IsDisposed = true;
			}
		}

		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized on an instance accessor locks the instance, so concurrent subscribe and
			// unsubscribe calls do not lose a handler.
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
			// The handler is copied to a local first, so one removed on another thread between the
			// null check and the call cannot cause a null dereference.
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

		public unsafe global::ISolidsChangeFaceColorManager* RawNativeModel
		{
			get
			{
				// The pointer is read through the handle on every access; nothing is cached in the
				// view model.
				return m_spNativeModel.GetModel();
			}
		}

		protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
		{
			// The += combines setters into one multicast delegate in registration order, and
			// duplicates are kept.
			m_CommandDestroyer += setter;
		}

		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing) {
				try {
					// The nested finally blocks make the observer and model handles both get
					// disposed even if ReleaseManagedState or the observer disposal throws.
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

		/// <summary>
		/// No errors are ever reported: HasErrors is false, and GetErrors returns an empty array
		/// for any property name, including null.
		/// </summary>
		public virtual bool HasErrors => false;
		public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();

		private int m_OperationType;

		public int OperationType
		{
			get { return m_OperationType; }
			// PropertyChanged is raised on every assignment, even when the value is unchanged;
			// setting 2 twice raises the event twice.
			set { m_OperationType = value; RaisePropertyChanged("OperationType"); }
		}
	}
}
