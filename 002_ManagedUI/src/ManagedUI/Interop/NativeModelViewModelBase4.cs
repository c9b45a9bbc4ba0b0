/*
 * Adapts a native draft-to-extrude model to data binding. It raises PropertyChanged and
 * ErrorsChanged events and returns the raw native pointer through a handle. Derived view models
 * register destroyer callbacks that clear their bound members. Dispose(true) runs those destroyers
 * first, then disposes the observer handle and last the native model handle. Each of those three
 * steps sits in a nested finally, so each one still runs if an earlier step throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using JalnoNor.ViewModels;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeModelViewModelBase4 : IViewModelBase, IDisposable
	{
		#region Invalidation Property

		public static string IsInvalidPropertyName;
		public static string ErrorSeverity;
		public static string WarningSeverity;
		public static string InformationSeverity;

		#endregion

		protected readonly SolidsDraftToExtrudeManagerHandle m_spNativeModel;
		protected unsafe IObservableModelProxy* m_pModelProxy;
		protected bool m_InPropertyDestroyer;
		private readonly ModelObserverHandle7 m_spModelObserver;
		private bool m_IsDisposed;
		private Action m_PropertyDestroyer;

		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void RaisePropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			// Copying the delegate first means a handler that unsubscribes between the null check
			// and the call cannot cause a null invocation.
			var localHandler = PropertyChanged;
			if (null != localHandler)
			{
				localHandler(sender, args);
			}
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			RaisePropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		protected virtual void RaiseErrorsChanged(object sender, DataErrorsChangedEventArgs args)
		{
			var localHandler = ErrorsChanged;
			if (null != localHandler)
			{
				localHandler(sender, args);
			}
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			RaiseErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		[Browsable(false)]
		public unsafe ISolidsDraftToExtrudeManager* RawNativeModel
		{
			get 
			{
				ISolidsDraftToExtrudeManager* native = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return native;
			}
		}

		#region Property Destroyers
		/// <summary>
		/// Delegate equality compares both target and method, so calling this twice with
		/// DestroyNameProperty of the same instance leaves one entry and the destroyer runs once.
		/// </summary>
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			if (null == m_PropertyDestroyer || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer += destroyer;
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region Conversion Helpers
		protected unsafe void InitializeSolidEntityReferences(ref SolidEntityReferenceViewModelCollection field, ISolidEntityReferenceCollection* collection)
		{ 
			field = new SolidEntityReferenceViewModelCollection(collection);
		}
		#endregion

		/// <summary>
		/// When disposing is false, nothing here runs, so the handles are released only through an
		/// explicit Dispose call.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeManagedResources();
				}
				finally
				{
					try
					{
						using (m_spModelObserver) { }
					}
					finally
					{
						using (m_spNativeModel) { }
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

		private void DisposeManagedResources()
		{
			// Runs each registered property destroyer once.
			System.Action destroyer = this.m_PropertyDestroyer;
			// The field is cleared before the call, so a second Dispose finds null and invokes
			// nothing. Destroyers run in registration order, and a throw stops the ones after it.
			this.m_PropertyDestroyer = null;
			destroyer?.Invoke();
		}
	}
}
