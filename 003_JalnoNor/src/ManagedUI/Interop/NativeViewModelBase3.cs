/*
 * Serves as the base for view models over a native fillets manager. The constructor wraps the
 * pointer in a SolidsFilletsManagerHandle, and RawNativeModel and NativeModel read it back for
 * derived commands. PropertyChanged and ErrorsChanged use locked add and remove, and no data
 * errors are ever reported. Derived setters register destroyers. Dispose(true) nulls every
 * command, then every editable property, resets the native model and finally frees the observer
 * and model holders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop;

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class NativeViewModelBase3 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
{
	private PropertyChangedEventHandler m_PropertyChanged;

	private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

	public virtual event PropertyChangedEventHandler PropertyChanged
	{
		// Synchronized on an instance accessor locks this object, so concurrent add and remove
		// cannot lose a handler.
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

	[SpecialName]
	protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
	{
		// The field is read once, so with no subscribers nothing is called.
		m_PropertyChanged?.Invoke(value0, value1);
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

	[SpecialName]
	protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
	{
		m_ErrorsChanged?.Invoke(value0, value1);
	}

	public void RaiseErrorsChanged(string propertyName)
	{
		raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
	}

	protected readonly SolidsFilletsManagerHandle m_spNativeModel;

	private readonly ModelObserverHandle3 m_spModelObserverImpl;

	private bool m_IsDisposed;

	private Action<ICommand> m_CommandDestroyer;

	private readonly List<Delegate> m_PropertyDestroyers;

	public unsafe NativeViewModelBase3(ISolidsModifySolidFilletsManager* pNativeModel)
	{
		m_spNativeModel = new SolidsFilletsManagerHandle(pNativeModel);
		// The observer holder wraps null here; Dispose frees it after the native model has been
		// reset.
		m_spModelObserverImpl = new ModelObserverHandle3(null);
		m_PropertyDestroyers = new List<Delegate>();
	}

	/// <summary>
	/// The native manager, for calls such as NativeModel.OnOKCommand().
	/// </summary>
	protected unsafe ref ISolidsModifySolidFilletsManager NativeModel => ref *RawNativeModel;

	public unsafe ISolidsModifySolidFilletsManager* RawNativeModel
	{
		get
		{
			try
			{
				// Reads the pointer from the handle's holder on each call rather than caching it.
				return m_spNativeModel.GetNativeModel();
			}
			finally
			{
				GC.KeepAlive(this);
			}
		}
	}

	protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
	{
		// Bool and double setters share one untyped list because Dispose invokes them through
		// DynamicInvoke with one null argument.
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}

	protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}

	protected void RegisterCommandDestroyer(Action<ICommand> setter)
	{
		// Setters are chained into one multicast delegate and are called in registration order.
		m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				Action<ICommand> action = m_CommandDestroyer;
				if (action != null)
				{
					action(null);
					// Cleared after the call so that a later Dispose(true) does not null the
					// commands again.
					m_CommandDestroyer = null;
				}
				foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
				{
					object[] parameters = new object[1];
					// A one-element array holding null, passed as the setter's single argument.
					propertyDestroyer.DynamicInvoke(parameters);
				}
				m_PropertyDestroyers.Clear();
				// The native model is reset before either holder is freed.
				m_spNativeModel.reset();
				if (!m_IsDisposed)
				{
					m_IsDisposed = true;
				}
			}
			finally
			{
				// Nested finally blocks free the model holder even if freeing the observer holder
				// or the teardown above throws.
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
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Always reports no errors; ErrorsChanged fires only through RaiseErrorsChanged.
	/// </summary>
	public virtual bool HasErrors => false;
	public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
}
