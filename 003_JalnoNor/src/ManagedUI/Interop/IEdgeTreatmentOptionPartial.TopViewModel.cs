/*
 * Base for the top-level edge-treatment options view model. It raises property-change and
 * data-error events and owns the native options handle and its observer handle. Derived classes
 * register setters for their chamfer, fillet and editable-method child view models. Dispose(true)
 * runs DestroyManaged, which invokes every registered setter with null so the children are
 * released, then resets the native model. It then disposes the observer handle and the native
 * handle in that order. Errors are never reported: HasErrors is false and GetErrors returns an
 * empty sequence.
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
	public partial class EdgeTreatmentOptionsTopViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		protected readonly EdgeTreatmentOptionsTopHandle m_spNativeModel;

		private readonly EdgeTreatmentOptionsObserverHandle m_spModelObserverImpl;

		private bool m_IsDisposed;

		private Action<ICommand> m_CommandDestroyer;

		/// <summary>
		/// One list holds setters for three child types, so it is typed as Delegate.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;

		private void DestroyManaged()
		{
			Action<ICommand> commandDestroyer = m_CommandDestroyer;
			if (commandDestroyer != null)
			{
				// Invoked with null once, then dropped, so a later teardown skips it.
				commandDestroyer(null);
				m_CommandDestroyer = null;
			}
			foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
			{
				// DynamicInvoke lets one loop call Action delegates of different child types; null
				// is a valid argument for each, and each setter disposes the child it held.
				propertyDestroyer.DynamicInvoke(new object[] { null });
			}
			// The native options model is reset only after all child view models have been
			// released.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Add and remove lock on the instance, so subscriptions from several threads are not
			// lost.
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
			// The local copy keeps the invocation valid if a handler is removed between the null
			// check and the call.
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

		/// <summary>
		/// Fetched through the handle on every access, so callers get the pointer currently held at
		/// the start of the native holder.
		/// </summary>
		public unsafe IEdgeTreatmentOptionsTop* RawNativeModel
		{
			get
			{
				return m_spNativeModel.GetPointer();
			}
		}

		/// <summary>
		/// The three Register methods differ only in the setter's type; all append to the same
		/// list, and teardown calls them in registration order.
		/// </summary>
		protected void RegisterChamferDestroyer(Action<JalnoNor.Interop.ChamferEdgeTreatmentOptionViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
		}

		protected void RegisterFilletDestroyer(Action<JalnoNor.Interop.FilletEdgeTreatmentOptionViewModel> setter)
		{
			m_PropertyDestroyers.Add(setter);
		}

		protected void RegisterEditableOptionDestroyer(Action<JalnoNor.ViewModels.EdgeTreatmentOptionsTopViewModel.EditableOptionMethodViewModel> setter)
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
					// Each disposal sits in a finally, so the observer and native handles are
					// still disposed if an earlier step throws.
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
		/// Data-error support reports nothing, so bindings never show validation errors from this
		/// base.
		/// </summary>
		public virtual bool HasErrors => false;
		public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
	}
}
