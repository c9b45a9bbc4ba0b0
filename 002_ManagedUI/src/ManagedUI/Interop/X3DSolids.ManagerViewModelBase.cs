/*
 * Base for view models over a native manager. It owns a handle to the manager pointer and an
 * observer handle, carries the PropertyChanged and ErrorsChanged events, and keeps a multicast
 * list of property destroyers that derived classes register. Dispose(true) runs the destroyers
 * first, then releases the observer handle, then the manager handle. Each step is guarded by
 * finally, so a failure in an earlier step does not skip the later releases.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using JalnoNor;
using ManagedUI.Interop;
using MCCoreBase.ViewModels;
namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ObservableViewModelBase2 : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;
		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		protected readonly NativeModelHandle5 m_spNativeModel;
		protected unsafe IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		private readonly NativeModelObserverHandle4 m_spModelObserver;
		private bool m_IsDisposed;
		private Action m_PropertyDestroyer;
		public unsafe ObservableViewModelBase2(ISolidsRevolveManager* pNativeModel)
		{
			m_spNativeModel = new NativeModelHandle5(pNativeModel);
			// The observer handle is created around a null pointer and is released in Dispose
			// together with the model handle.
			m_spModelObserver = new NativeModelObserverHandle4(null);
		}
		/// <summary>
		/// The native manager, for calls such as NativeModel.OnOKCommand().
		/// </summary>
		protected unsafe ref ISolidsRevolveManager NativeModel => ref *RawNativeModel;
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a handler while delegates are combined.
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
		protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Copying to a local first means a handler removed on another thread after the null
			// check is still called once, rather than causing a null invocation.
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
		[Browsable(false)]
		public unsafe ISolidsRevolveManager* RawNativeModel
		{
			// The pointer is read from the handle on every access, so callers get whatever pointer
			// the holder stores at that moment.
			get { return m_spNativeModel.GetRevolveManager(); }
		}
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Duplicates are skipped because delegate equality compares target and method, so
			// registering the same method on the same instance twice leaves one entry. On the
			// first call the list is null, and Combine returns just the new delegate.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Destroyers run while both handles are still live, before either one is
					// released.
					ReleaseManagedResources();
				}
				finally
				{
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
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private void ReleaseManagedResources()
		{
			// Runs each registered property destroyer once.
			System.Action destroyer = this.m_PropertyDestroyer;
			// Clearing the field before invoking means a second Dispose finds null and runs
			// nothing.
			this.m_PropertyDestroyer = null;
			destroyer?.Invoke();
		}
	}
}
