/*
 * Base for the copy-data view model: raises property-change and data-error events and owns a
 * native copy-data handle and a model observer handle. Command setters in derived classes register
 * through RegisterCommandDestroyer, which chains them into one multicast action. Dispose(true)
 * calls that action with null so each command is cleared and disposed, and clears any registered
 * property setters the same way. It then resets the native model and disposes the observer handle
 * and the native handle, in that order. Dispose(false) releases nothing.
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
	public partial class NotifyingViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		protected readonly CopyDataHandle m_spNativeModel;

		private readonly ModelObserverHandle8 m_spModelObserverImpl;

		private bool m_IsDisposed;

		/// <summary>
		/// Multicast action combining every registered command setter; one call with null clears
		/// all commands.
		/// </summary>
		private Action<ICommand> m_CommandDestroyer;

		private readonly List<Delegate> m_PropertyDestroyers;

		private void DestroyManaged()
		{
			Action<ICommand> commandDestroyer = m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				// Each setter in the chain runs in registration order; the field is then nulled so
				// the chain is not invoked twice.
				commandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
			{
				// Property setters of any reference type are cleared with one null argument
				// through DynamicInvoke.
				propertyDestroyer.DynamicInvoke(new object[] { null });
			}
			// The native copy-data model is reset after commands and properties have been
			// released.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on the instance around add and remove, so concurrent subscribers
			// are not lost.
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
			// Reading the delegate into a local first keeps a concurrent unsubscribe from causing
			// a null call.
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

		public void RaiseErrorsChanged(string propertyName)
		{
			OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		public unsafe ICopyData* RawNativeModel
		{
			get
			{
				return m_spNativeModel.GetPointer();
			}
		}

		/// <summary>
		/// Uses += so several command setters share one delegate; registering the same setter twice
		/// makes it run twice during teardown.
		/// </summary>
		protected void RegisterCommandDestroyer(Action<ICommand> setter)
		{
			m_CommandDestroyer += setter;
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
					// The finally chain keeps the observer and native handles disposed in order
					// even if managed teardown throws.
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

		/// <summary>
		/// Always reports no errors, so validation never blocks bindings on this view model.
		/// </summary>
		public virtual bool HasErrors => false;
		public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
	}
}
