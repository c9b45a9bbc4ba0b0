/*
 * Exposes a native solid instance reference to data binding via INotifyPropertyChanged and
 * INotifyDataErrorInfo, keeping it in a SolidInstanceHandle next to an InstanceObserverHandle.
 * Event handlers are merged into private delegate fields under an instance lock, and
 * RaisePropertyChanged and RaiseErrorsChanged wrap the name in event args before invoking them.
 * Dispose(true) first runs the destroyer callbacks and resets the native reference, then disposes
 * both handles. No validation errors are ever reported.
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
	public class SolidInstanceReferenceModel:
		INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		/// <summary>
		/// Invokes the command destroyer with null and drops it, then calls every property
		/// destroyer with one null argument via DynamicInvoke, resets the native instance
		/// reference, and records disposal.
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
			
			// Happens before m_spNativeModel.Dispose in the caller, so the reference is cleared
			// while the holder is still allocated.
			m_spNativeModel.reset();

			if (!m_IsDisposed)
				m_IsDisposed = true;
		}

		private event PropertyChangedEventHandler eventPropertyChanged;
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.eventPropertyChanged
					= (PropertyChangedEventHandler)System.Delegate.Combine(this.eventPropertyChanged, value);
				GC.KeepAlive(this);
			}
			// The lock keeps a concurrent add and remove from overwriting each other's rebuilt
			// delegate.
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
			// Does nothing when no handler is subscribed.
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

		protected readonly global::SolidInstanceHandle m_spNativeModel;

		unsafe public ISolidInstanceReference* RawNativeModel {
			get {
				// GetInstance reads through the handle's holder pointer, so this is only
				// meaningful while that holder exists.
				ISolidInstanceReference* x = m_spNativeModel.GetInstance();
				GC.KeepAlive(this);
				return x;
			}
		}

		private readonly global::InstanceObserverHandle m_spModelObserverImpl;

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
					// Each handle disposal sits in its own finally, so the native handle is still
					// disposed if the observer handle's disposal or DeterministicDisposeImpl
					// throws.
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

		public virtual bool HasErrors => false;
		/// <summary>
		/// Returns an empty sequence for any property name, matching HasErrors being false.
		/// </summary>
		public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
	}
}
