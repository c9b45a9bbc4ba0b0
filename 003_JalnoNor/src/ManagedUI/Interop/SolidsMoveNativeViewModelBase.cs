/*
 * Serves as the base for view models over a native move manager, held in a SolidsMoveManagerHandle
 * alongside a SolidsMoveObserverHandle. PropertyChanged and ErrorsChanged go through locked
 * accessors, and no data errors are ever reported. Derived setters can register command destroyers
 * and bool property destroyers. Dispose(true) nulls each command, then each bool property, resets
 * the native model, and frees the observer and model holders in nested finally blocks.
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
public partial class SolidsMoveNativeViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
{
	private PropertyChangedEventHandler m_PropertyChanged;

	private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

	public virtual event PropertyChangedEventHandler PropertyChanged
	{
		// Locks this instance so that concurrent add and remove keep every handler.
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
		// The field is read once; with no subscribers nothing is called.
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

	protected readonly SolidsMoveManagerHandle m_spNativeModel;

	private readonly SolidsMoveObserverHandle m_spModelObserverImpl;

	private bool m_IsDisposed;

	private Action<ICommand> m_CommandDestroyer;

	private readonly List<Delegate> m_PropertyDestroyers;

	public unsafe ISolidsMoveManager* RawNativeModel
	{
		get
		{
			try
			{
				// Reads the pointer through the handle each time; nothing is cached here.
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
		// Stored untyped because Dispose calls each entry through DynamicInvoke with a single null
		// argument.
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}

	protected void RegisterCommandDestroyer(Action<ICommand> setter)
	{
		// Combined setters run in registration order when Dispose passes null.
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
					// Cleared after the call so that a repeat Dispose(true) skips the commands.
					m_CommandDestroyer = null;
				}
				foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
				{
					object[] parameters = new object[1];
					// A one-element array holding null, passed as the setter's single argument.
					propertyDestroyer.DynamicInvoke(parameters);
				}
				// The native model is reset before either holder is freed.
				m_spNativeModel.reset();
				if (!m_IsDisposed)
				{
					m_IsDisposed = true;
				}
			}
			finally
			{
				// The model holder is freed even if the observer holder's disposal or the teardown
				// above throws.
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
