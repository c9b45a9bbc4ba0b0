/*
 * Base for native-backed view models. It holds the native manager handle and an observer handle,
 * raises PropertyChanged and ErrorsChanged for bindings, and keeps the setters that subclasses
 * register so it can set them to null on disposal. Subclass setters add to m_CommandDestroyer or
 * m_PropertyDestroyers. Dispose(true) calls DestroyProperties, which runs the command destroyers,
 * then the property destroyers in registration order, then resets the native manager; the observer
 * and manager handles are disposed after that. HasErrors is always false and GetErrors returns an
 * empty sequence.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using MCCoreBase.ViewModels.Entity;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ViewModelBase4 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		private PropertyChangedEventHandler PropertyChangedInternal;

		private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedInternal;

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized add and remove lock on this instance, so two concurrent subscriptions
			// cannot lose each other in the read-combine-write of the field.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				PropertyChangedInternal = (PropertyChangedEventHandler)Delegate.Combine(PropertyChangedInternal, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				PropertyChangedInternal = (PropertyChangedEventHandler)Delegate.Remove(PropertyChangedInternal, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object? value0, PropertyChangedEventArgs value1)
		{
			// The null-conditional reads the field once; with no subscribers nothing is called.
			this.PropertyChangedInternal?.Invoke(value0, value1);
		}

		public virtual void RaisePropertyChanged(string? propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ErrorsChangedInternal = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(ErrorsChangedInternal, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ErrorsChangedInternal = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(ErrorsChangedInternal, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object? value0, DataErrorsChangedEventArgs value1)
		{
			this.ErrorsChangedInternal?.Invoke(value0, value1);
		}

		public void RaiseErrorsChanged(string? propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		protected readonly AlignToPlaneNativeHandle m_spNativeModel;

		private readonly NativeModelObserver m_spModelObserverImpl;

		private bool m_IsDisposed;

		private Action<ICommand?>? m_CommandDestroyer;

		private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

		public unsafe ViewModelBase4(ISolidsAlignToPlaneManager* pNativeModel)
		{
			m_spNativeModel = new AlignToPlaneNativeHandle(pNativeModel);
			// The observer is created over a null pointer and is disposed together with the native
			// handle in Dispose(true).
			m_spModelObserverImpl = new NativeModelObserver(null);
		}

		/// <summary>
		/// The native manager, for calls such as NativeModel.OnOKCommand().
		/// </summary>
		protected unsafe ref ISolidsAlignToPlaneManager NativeModel => ref *RawNativeModel;

		public unsafe ISolidsAlignToPlaneManager* RawNativeModel
		{
			get
			{
				// Each read goes through the handle's holder, so callers get whatever pointer it
				// holds at that moment.
				ISolidsAlignToPlaneManager* result = m_spNativeModel.GetNativeHandle();
				GC.KeepAlive(this);
				return result;
			}
		}

		private void DestroyProperties()
		{
			Action<ICommand?>? commandDestroyer = m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				// One call with null runs every setter combined by RegisterCommandDestroyer, in
				// combine order; clearing the field afterwards makes a later DestroyProperties
				// skip commands.
				commandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
			{
				// DynamicInvoke passes a single null to each typed setter, whatever its reference
				// parameter type.
				propertyDestroyer.DynamicInvoke(new object?[] { null });
			}
			// The reset comes after all properties are set to null, so those setters run while the
			// native manager is still held.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel?> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterStringPropertyDestroyer(Action<EditableStringViewModel?> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterCollectionPropertyDestroyer(Action<EntityReferenceViewModelCollection?> setter)
		{
			m_PropertyDestroyers.Add(setter);
			GC.KeepAlive(this);
		}

		protected void RegisterCommandDestroyer(Action<ICommand?> setter)
		{
			m_CommandDestroyer = (Action<ICommand?>?)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		private void ObserverDestroy()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				try
				{
					DestroyProperties();
				}
				finally
				{
					// The nested finally blocks dispose the native handle even if disposing the
					// observer throws.
					try
					{
						((IDisposable)m_spModelObserverImpl).Dispose();
					}
					finally
					{
						((IDisposable)m_spNativeModel).Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(A_0: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		public virtual bool HasErrors => false;
		public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
	}
}
