/*
 * Exposes a native entity reference to data binding through INotifyPropertyChanged and
 * INotifyDataErrorInfo, holding it in a SolidEntityReferenceHandle alongside an observer handle.
 * Handlers are combined into private delegate fields under a lock, and the Raise methods build the
 * event args and invoke them. Dispose(true) runs the stored destroyer callbacks and resets the
 * native reference, then disposes the observer and native handles. Error reporting is fixed: no
 * errors, and an empty list for any property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using ManagedUI.Interop;
using msclr.interop;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SolidEntityReferenceModel:
		INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		/// <summary>
		/// Calls the command destroyer with null and clears it, invokes each property destroyer
		/// with a single null argument through DynamicInvoke, resets the native reference, then
		/// marks the model disposed.
		/// </summary>
		private void DeterministicDisposeImpl()
		{
			if (m_CommandDestroyer != null)
			{
				m_CommandDestroyer(null);
				m_CommandDestroyer = null;
			}

			System.Collections.Generic.List<System.Delegate>.Enumerator itDestroyer =
				m_PropertyDestroyers.GetEnumerator();
			if (itDestroyer.MoveNext())
			{
				do {
					System.Delegate del = itDestroyer.Current;
					del.DynamicInvoke(new object[] { null });
				} while (itDestroyer.MoveNext());
			}
			
			// Runs before the caller disposes m_spNativeModel, so the native reference is dropped
			// while the handle's holder still exists.
			m_spNativeModel.reset();

			if (!m_IsDisposed)
				m_IsDisposed = true;
		}

		private event PropertyChangedEventHandler eventPropertyChanged;
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
			// cannot lose each other's handlers while the delegate is rebuilt.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.eventPropertyChanged
					= (PropertyChangedEventHandler)System.Delegate.Combine(this.eventPropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.eventPropertyChanged
					= (PropertyChangedEventHandler)System.Delegate.Remove(this.eventPropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			// With no handlers attached, raising is a no-op rather than a null call.
			if (this.eventPropertyChanged != null)
			{
				this.eventPropertyChanged(value0, value1);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this,
				new PropertyChangedEventArgs(propertyName));
		}

		private event EventHandler<DataErrorsChangedEventArgs> eventErrorsChanged;
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.eventErrorsChanged
					= (EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Combine(this.eventErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.eventErrorsChanged
					= (EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Remove(this.eventErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
		{
			if (this.eventErrorsChanged != null)
			{
				this.eventErrorsChanged(value0, value1);
			}
		}

		protected readonly global::SolidEntityReferenceHandle m_spNativeModel;

		unsafe public ISolidEntityReference* RawNativeModel {
			get {
				// GetModel dereferences the handle's holder pointer, so this read is only
				// meaningful while the handle still owns a holder.
				ISolidEntityReference* x = m_spNativeModel.GetModel();
				GC.KeepAlive(this);
				return x;
			}
		}

		private readonly global::ModelObserverHandle7 m_spModelObserverImpl;

		private bool m_IsDisposed = false;
		private Action<ICommand> m_CommandDestroyer;
		private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();
			
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DeterministicDisposeImpl();
				}
				finally
				{
					// Nested finally blocks attempt the observer handle's disposal even if
					// DeterministicDisposeImpl throws, and the native handle's even if the
					// observer's throws.
					try
					{m_spModelObserverImpl.Dispose();}
					finally
					{try
					{m_spNativeModel.Dispose();}
					finally
					{}}}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this,
				new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Always false, so bindings never see validation errors from this model.
		/// </summary>
		public virtual bool HasErrors => false;
		public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
	}
}
