/*
 * Base view model that ties managed bindings to a native small-faces repair manager. It owns two
 * native holders: one for the manager pointer given to the constructor, and one observer holder
 * that starts at null. It also raises property-changed and errors-changed events and keeps the
 * setter delegates that derived classes register. Dispose(true) calls each setter with null to
 * dispose every member, resets the manager holder, and then frees both holders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Input;
namespace ManagedUI.Interop
{
   [TypeConverter(typeof(ExpandableObjectConverter))]
public unsafe partial class NativeModelViewModelBase2 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
{
#region Member Variables

protected readonly global::SolidsRepairSmallFacesHandle m_spNativeModel;

private readonly global::ModelObserverHandle4 m_spModelObserverImpl;

private Boolean m_IsDisposed;

/// <summary>
/// A multicast of command setters. One call with null clears and disposes every registered command,
/// in registration order.
/// </summary>
private Action<ICommand> m_CommandDestroyer;

/// <summary>
/// Typed as Delegate because the bool, double and collection setters take different parameter
/// types. Each one is invoked through DynamicInvoke.
/// </summary>
private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();
#endregion

#region Construction, Finalization, and Cleanup

public NativeModelViewModelBase2(global::ISolidsRepairSmallFacesManager * pNativeModel)
{
	m_spNativeModel = new global::SolidsRepairSmallFacesHandle(pNativeModel);
	m_spModelObserverImpl = new global::ModelObserverHandle4(null);
}

/// <summary>
/// The native manager, for calls such as NativeModel.OnOKCommand().
/// </summary>
protected ref global::ISolidsRepairSmallFacesManager NativeModel => ref *RawNativeModel;

/// <summary>
/// Handles the managed portion of disposing the module.
/// </summary>
private void DisposeManaged()
{
	Action<ICommand> commandDestroyer = m_CommandDestroyer;
	if (commandDestroyer != null)
	{
		// The local copy is invoked and then the field is cleared, so a second Dispose finds null
		// and skips the commands.
		commandDestroyer(null);
		m_CommandDestroyer = null;
	}

	foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
	{
		// Each setter gets a single null argument. Because setters register only non-null values,
		// the list is not modified during this loop.
		propertyDestroyer.DynamicInvoke(new Object[] { null });
	}
	// Cleared so that a second dispose does not invoke the destroyers again.
	m_PropertyDestroyers.Clear();

	// Runs after every member has been nulled, so member disposal happens before the manager
	// holder is reset.
	m_spNativeModel.reset();
	if (!m_IsDisposed)
	{
		m_IsDisposed = true;
	}
}

/// <summary>
/// Handles the unmanaged portion of disposing the module.
/// </summary>
private void DisposeUnmanaged()
{
}
#endregion

#region INotifyPropertyChanged implementation

private PropertyChangedEventHandler PropertyChangedEvent;

public virtual event PropertyChangedEventHandler PropertyChanged
{
	// Synchronized locks on this instance, so concurrent add and remove calls cannot lose handlers
	// while combining.
	[MethodImpl(MethodImplOptions.Synchronized)]
	add
	{ 
		PropertyChangedEvent = (PropertyChangedEventHandler)Delegate.Combine(PropertyChangedEvent, value);
		GC.KeepAlive(this);
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	remove
	{ 
		PropertyChangedEvent = (PropertyChangedEventHandler)Delegate.Remove(PropertyChangedEvent, value);
		GC.KeepAlive(this);
	}
}

protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
{
	// Copied to a local so a handler removed between the null check and the call cannot cause a
	// null dereference.
	PropertyChangedEventHandler _event = PropertyChangedEvent;
	if(_event != null)
	{
		_event(value0, value1);
	}
}

public virtual void RaisePropertyChanged(String propertyName)
{
	raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
}
#endregion

#region INotifyDataErrorInfo implementation
private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedEvent;

public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
{
	[MethodImpl(MethodImplOptions.Synchronized)]
	add
	{ 
		ErrorsChangedEvent = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(ErrorsChangedEvent, value);
		GC.KeepAlive(this);
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	remove
	{ 
		ErrorsChangedEvent = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(ErrorsChangedEvent, value);
		GC.KeepAlive(this);
	}
}

protected virtual void raise_ErrorsChanged(Object value0, DataErrorsChangedEventArgs value1)
{
	EventHandler<DataErrorsChangedEventArgs> _event = ErrorsChangedEvent;
	if(_event != null)
	{
		_event(value0, value1);
	}
}

public void RaiseErrorsChanged(String propertyName)
{
	raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
}

#endregion

#region Public Properties

public global::ISolidsRepairSmallFacesManager * RawNativeModel
{
	get
	{
		// Read afresh from the holder's first slot on each access, so callers always get whatever
		// the slot holds right now.
		global::ISolidsRepairSmallFacesManager * retVal = m_spNativeModel.GetNativeHandle();
		GC.KeepAlive(this);
		return retVal;
	}
}
#endregion

#region Protected Methods

protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
{
	m_PropertyDestroyers.Add(setter);
	GC.KeepAlive(this);
}

protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
{
	m_PropertyDestroyers.Add(setter);
	GC.KeepAlive(this);
}

protected void RegisterCollectionPropertyDestroyer(Action<global::JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter)
{
	m_PropertyDestroyers.Add(setter);
	GC.KeepAlive(this);
}

protected void RegisterCommandDestroyer(Action<ICommand> setter)
{
	// Combine appends, so a property assigned twice with non-null values appears twice. Its second
	// null call at disposal does nothing.
	m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
	GC.KeepAlive(this);
}

protected void InitializeCollection(Action<global::JalnoNor.Interop.SolidEntityReferenceViewModelCollection> setter, global::ISolidEntityReferenceCollection * collection)
{
	// Builds the collection over the given native pointer and hands it to the setter, which
	// registers it for disposal.
	setter(new global::JalnoNor.Interop.SolidEntityReferenceViewModelCollection(collection));
	GC.KeepAlive(this);
}

[HandleProcessCorruptedStateExceptions()]
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
{
	if (disposing)
	{
		try
		{
			DisposeManaged();
		}
		finally
		{
			try
			{
				// Nested finally blocks make the observer holder, and then the manager holder,
				// dispose even if an earlier step throws.
				m_spModelObserverImpl.Dispose();
			}
			finally
			{
				m_spNativeModel.Dispose();
			}
		}
	}
	else
	{
		DisposeUnmanaged();
	}
}
#endregion

#region Public Methods

public void Dispose()
{
	Dispose(true);
	GC.SuppressFinalize(this);
	GC.KeepAlive(this);
}
#endregion

	public virtual bool HasErrors => false;
	public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
}
}
