/*
 * Provides the managed base for native-backed editor models: it holds the native model pointer and
 * an observer holder, implements property-change and data-error notification, and tears everything
 * down on disposal. Derived command setters register callbacks through RegisterCommandDestroyer;
 * Dispose(true) runs CleanUp, which calls those callbacks with null, invokes each property
 * destroyer with null and resets the model handle, then disposes the observer and the model
 * handle. NativeObserverHandle owns a native holder allocated on construction and freed through
 * Module1 on disposal.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Windows.Input;
using App.NativeLayouts;
using ManagedUI.Interop;

public sealed partial class NativeObserverHandle : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe NativeObserverHandle(void* p)
	{
		this.pPtr = (CedarBlock*)Module1.NewHolder(p);
	}

	unsafe CedarBlock* pPtr;
	public unsafe void reset(NativeModelSource* ptr)
	{
		NativeFunctions.ResetPointer(pPtr, ptr);
		// Keeps this instance reachable until after the native call returns.
		GC.KeepAlive(this);
	}
	[HandleProcessCorruptedStateExceptions]
	private void Dispose([MarshalAs(UnmanagedType.U1)]bool A_0)
	{
		if (A_0)
		{
			DisposeNative();
		}
		else
		{
			FinalizeNative();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Passing the field by ref lets FreeHolder update pPtr itself.
	/// </summary>
	private unsafe void DisposeNative()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void FinalizeNative()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}
}

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeModelBase: INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		PropertyChangedEventHandler m_eventPropertyChanged;
		EventHandler<DataErrorsChangedEventArgs> m_eventErrorsChanged;

		protected readonly global::NativeModelHandle m_spNativeModel;
		readonly NativeObserverHandle m_spModelObserverImpl;
		bool m_IsDisposed;
		Action<ICommand> m_CommandDestroyer;
		readonly List<Delegate> m_PropertyDestroyers;

		public unsafe NativeModelBase(global::ISolidsHoleAxisManager.IEditableOrientation* pNativeModel)
		{
			m_spNativeModel = new global::NativeModelHandle(pNativeModel);
			// The observer holder starts out wrapping no pointer; reset can supply one later.
			m_spModelObserverImpl = new NativeObserverHandle(null);
			m_PropertyDestroyers = new List<Delegate>();
		}

		
		/// <summary>
		/// Order matters: command setters and property destroyers run while the native model is
		/// still held, and only then is the model handle reset.
		/// </summary>
		void CleanUp()
		{
			var commandDestroyer = m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				commandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (var propertyDestroyer in m_PropertyDestroyers)
			{
				// Each delegate is called late-bound with a single null argument.
				propertyDestroyer.DynamicInvoke(new object[] { null });
			}
			m_spNativeModel.reset();
			if(!m_IsDisposed)
				m_IsDisposed = true;
		}

#region INIT::INotify::PropertyChanged
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized add and remove lock on this instance, so concurrent subscriptions
			// cannot lose each other's handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_eventPropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(m_eventPropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_eventPropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(m_eventPropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			// Copying the field first means a handler removed on another thread after the null
			// check cannot cause a call through null.
			var e = m_eventPropertyChanged;
			if (e != null)
				e(value0, value1);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
#endregion INIT::INotify::PropertyChanged

#region INIT::INotify::DataError
		/// <summary>
		/// With no setter or initializer, this reports false unless a derived class overrides it.
		/// </summary>
		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_eventErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(m_eventErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_eventErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(m_eventErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
		{
			var e = m_eventErrorsChanged;
			if (e != null)
				e(value0, value1);
		}
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
#endregion INIT::INotify::DataError

#region IModel
		public unsafe global::ISolidsHoleAxisManager.IEditableOrientation* RawNativeModel
		{
			get 
			{ 
				var res = m_spNativeModel.get();
				GC.KeepAlive(this);
				return res;
			}
		}

		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			// Combine appends to the multicast list, starting from null on the first call, so
			// CleanUp later invokes every registered setter in registration order.
			m_CommandDestroyer = (Action<ICommand>)global::System.Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool A_0)
		{
			if (A_0)
			{
				// The nested finally blocks ensure the observer and then the model handle are
				// disposed even when an earlier step throws.
				try
				{
					CleanUp();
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
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
#endregion IModel

		/// <summary>
		/// Reports no errors for any property name, including null or empty.
		/// </summary>
		public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
	}
}
