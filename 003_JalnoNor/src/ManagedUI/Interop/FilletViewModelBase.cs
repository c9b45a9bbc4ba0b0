/*
 * Base for fillet view models: combines change and error notification with ownership of a native
 * fillet option handle and an observer handle. Derived classes register setter delegates.
 * Dispose(true) first runs DestroyManaged, which calls the command destroyer and each registered
 * setter with null so derived properties release their values, then resets the native model. After
 * that it disposes the observer handle and the native model handle, in that order. Dispose(false)
 * releases nothing. HasErrors is false and GetErrors returns an empty sequence, so no data errors
 * are reported.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class FilletViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		protected readonly FilletOptionHandle m_spNativeModel;

		private readonly FilletObserverHandle2 m_spModelObserverImpl;

		private bool m_IsDisposed;

		private Action<ICommand> m_CommandDestroyer;

		/// <summary>
		/// Holds Action delegates of differing parameter types in one list, which is why they are
		/// invoked through DynamicInvoke.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;

		private void DestroyManaged()
		{
			Action<ICommand> commandDestroyer = m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				// Calling with null clears the command through its setter; the field is then
				// dropped so a second teardown does not call it again.
				commandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
			{
				// A single null argument suits any Action over a reference type; each call sets a
				// derived property to null, disposing its previous value.
				propertyDestroyer.DynamicInvoke(new object[] { null });
			}
			// The native model is reset only after every registered property has been cleared.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized makes add and remove lock on the instance, so concurrent subscriptions
			// do not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged -= value;
			}
		}

		protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Copying the delegate to a local means a concurrent unsubscribe cannot null it
			// between the check and the call.
			PropertyChangedEventHandler handler = m_PropertyChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged -= value;
			}
		}

		protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// Read through the handle on each access, so it reflects the pointer currently stored at
		/// the start of the native holder.
		/// </summary>
		public unsafe IFilletEdgeTreatmentOption* RawNativeModel
		{
			get
			{
				return m_spNativeModel.GetPointer();
			}
		}

		protected void RegisterPropertyDestroyer(Action<EditableDoubleViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyManaged();
				}
				finally
				{
					// Nested finally blocks make each step run even if the one before throws:
					// managed teardown, then the observer handle, then the native model handle.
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
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		public virtual bool HasErrors => false;
		public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
	}
}
