/*
 * A base view model that ties a managed object to a native preset. It exposes PropertyChanged and
 * ErrorsChanged, keeps the native model and a model observer in owning handles, and collects
 * destroyer delegates from derived classes. When disposing, Dispose first runs and clears the
 * destroyers, then disposes the observer handle and then the native model handle. Each step sits
 * in a finally so a throwing step still lets the later releases run. The finalizing path does
 * nothing here.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop;

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class ViewModelBase9 : IViewModelBase, IDisposable
{
	public static string IsInvalidPropertyName;

	public static string ErrorSeverity;

	public static string WarningSeverity;

	public static string InformationSeverity;

	private PropertyChangedEventHandler m_PropertyChangedHandler;

	private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

	protected unsafe readonly NativePresetReference m_spNativeModel;

	protected unsafe IObservableModelProxy* m_pModelProxy;

	/// <summary>
	/// Set by derived destroy methods while a child property is being torn down.
	/// </summary>
	protected bool m_InPropertyDestroyer;

	private unsafe readonly NativeModelObserver4 m_spModelObserver;

	private bool m_IsDisposed;

	private Action m_PropertyDestroyer;

	[Browsable(false)]
	public unsafe ISolidsHolePreset* RawNativeModel => m_spNativeModel.GetTarget();

	public virtual event PropertyChangedEventHandler PropertyChanged
	{
		// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls do
		// not lose handlers.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
		}
	}

	[SpecialName]
	protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
	{
		m_PropertyChangedHandler?.Invoke(value0, value1);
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
			m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
		}
	}

	[SpecialName]
	protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
	{
		m_ErrorsChangedHandler?.Invoke(value0, value1);
	}

	protected void RegisterPropertyDestroyer(Action destroyer)
	{
		// Delegates compare by target and method, so registering the same instance method twice
		// keeps one entry; two calls with DestroyNameProperty leave a single invocation.
		if (m_PropertyDestroyer == null || Array.LastIndexOf(((MulticastDelegate)(object)m_PropertyDestroyer).GetInvocationList(), destroyer) == -1)
		{
			m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				aipi();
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
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	public void RaiseErrorsChanged(string propertyName)
	{
		raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
	}

   private void aipi()
   {
      // Runs each registered property destroyer once.
      System.Action destroyer = this.m_PropertyDestroyer;
      // The field is cleared before invoking, so a nested or repeated Dispose finds nothing to
      // run. Destroyers run in registration order, and an exception stops the remaining ones;
      // Dispose's finally still releases the handles.
      this.m_PropertyDestroyer = null;
      destroyer?.Invoke();
   }
}
