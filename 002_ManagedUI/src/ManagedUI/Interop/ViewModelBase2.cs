/*
 * Base view model that raises property-change and data-error notifications through hand-written
 * event accessors and owns two native wrappers, a model manager and a model observer. Derived
 * classes register parameterless destroyers through RegisterPropertyDestroyer. Dispose(true) runs
 * the destroyers once, then disposes the observer and then the model manager, with each step in a
 * finally so a failure in one does not skip the next. Dispose(false) releases nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ViewModelBase2 : IViewModelBase, IDisposable
	{
		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;
		private PropertyChangedEventHandler m_PropertyChanged;
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
		protected readonly NativeDisassembleManager m_spNativeModel;
		protected unsafe IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		private readonly NativeModelObserver2 m_spModelObserver;
		private bool m_IsDisposed;
		private Action m_PropertyDestroyer;
		#region IViewModelBase members
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks this instance, so concurrent adds and removes cannot overwrite
			// each other while Combine and Remove build new delegate lists.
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

		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Copying the field into a local before the null check keeps a handler removed on
			// another thread between the check and the call from causing a null invocation.
			PropertyChangedEventHandler pPropertyChanged = m_PropertyChanged;

			if (pPropertyChanged != null)
				pPropertyChanged(sender, e);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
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

		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			EventHandler<DataErrorsChangedEventArgs> pErrorsChanged = m_ErrorsChanged;

			if (pErrorsChanged != null)
				pErrorsChanged(sender, e);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		[Browsable(false)]
		public unsafe global::ISolidsDisassembleManager* RawNativeModel => m_spNativeModel.GetModel();
		#endregion IViewModelBase

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Duplicates are ignored because delegate equality compares target and method:
			// registering DestroyNameProperty of the same instance twice leaves one entry. The
			// first registration works because Combine with a null list returns the destroyer
			// itself.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				try
				{
					// Destroyers run first, while the observer and the model manager are still
					// alive.
					ReleaseOnDispose();
				}
				finally
				{
					try
					{
						(m_spModelObserver).Dispose();
					}
					finally
					{
						try
						{
							(m_spNativeModel).Dispose();
						}
						finally
						{

						}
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

		private void ReleaseOnDispose()
		{
			// Runs each registered property destroyer once.
			System.Action destroyer = this.m_PropertyDestroyer;
			this.m_PropertyDestroyer = null;
			// Because the field was cleared first, a second Dispose finds nothing to run. A
			// destroyer that throws stops the rest of the chain, but the finally blocks in Dispose
			// still dispose both wrappers.
			destroyer?.Invoke();
		}
	}
}
