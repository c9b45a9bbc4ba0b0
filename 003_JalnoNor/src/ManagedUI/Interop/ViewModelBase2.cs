/*
 * Base view model that connects data binding to a native sweep manager. It implements
 * property-change and data-error notification. It holds the native manager in a
 * SolidsSweepManagerHandle and an observer in a ModelObserverHandle5 created around null.
 * Subclasses register destroyer callbacks from their property setters. Dispose(true) calls every
 * command and property destroyer with null, so each setter clears and disposes its value. It then
 * resets the native handle and disposes both handles in nested finally blocks. Error reporting
 * always reports no errors.
 */
using System;
using System.Windows.Input;
using System.Collections.Generic;
using System.ComponentModel;
using ManagedUI.Interop;
namespace ManagedUI.Interop
{
[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class ViewModelBase2 : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
{
	private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
	private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
	/// <summary>
	/// Owns the holder around the native manager pointer; RawNativeModel and NativeModel read
	/// through it on every access.
	/// </summary>
	protected readonly global::SolidsSweepManagerHandle m_spNativeModel;
	private readonly global::ModelObserverHandle5 m_spModelObserverImpl;
	private bool m_IsDisposed = false;
	private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
	/// <summary>
	/// Destroyers for editable properties have different parameter types, so they are stored as
	/// Delegate and invoked through DynamicInvoke.
	/// </summary>
	private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers = new System.Collections.Generic.List<System.Delegate>();
	/// <summary>For the push-pull view model of this half, which derives from this.</summary>
	protected unsafe ViewModelBase2() : this(null) { }
	/// <summary>
	/// The pointer is not checked; the protected constructor passes null.
	/// </summary>
	public unsafe ViewModelBase2(global::ISolidsSweepManager* pNativeModel)
	{
		m_spNativeModel = new global::SolidsSweepManagerHandle(pNativeModel);
		m_spModelObserverImpl = new global::ModelObserverHandle5(null);
	}
	/// <summary>
	/// The native manager, for calls such as NativeModel.OnOKCommand().
	/// </summary>
	protected unsafe ref global::ISolidsSweepManager NativeModel => ref *RawNativeModel;
	/// <summary>
	/// Runs the destroyers before touching the native handle: commands first, then editable
	/// properties in registration order.
	/// </summary>
	private void ReleaseManagedResources()
	{
		if (m_CommandDestroyer != null)
		{
			// A single call runs every lambda combined by RegisterCommandDestroyer, each of which
			// sets its command property to null.
			m_CommandDestroyer(null);
			m_CommandDestroyer = null;
		}
		foreach (System.Delegate iDestroyer in m_PropertyDestroyers)
		{
			// The argument array holds one null; DynamicInvoke(null) would pass no arguments and
			// fail on these one-parameter delegates.
			iDestroyer.DynamicInvoke(new object[] { null });
		}
		m_spNativeModel.reset();
		if (m_IsDisposed)
		{
			return;
		}
		
		m_IsDisposed = true;
	}
	public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            // Synchronized locks on the instance, so concurrent add and remove calls cannot lose a
            // handler during Combine or Remove.
            m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(m_PropertyChanged, value);
            GC.KeepAlive(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(m_PropertyChanged, value);
            GC.KeepAlive(this);
        }
    }
  [System.Runtime.CompilerServices.SpecialName]
  protected virtual void raise_PropertyChanged(System.Object value0, System.ComponentModel.PropertyChangedEventArgs value1)
  {
      // Copying the delegate to a local first means a handler removed on another thread between
      // the check and the call cannot leave a null to invoke.
      var handler = m_PropertyChanged;
      if (handler != null)
      {
          handler(value0, value1);
      }
  }
  /// <summary>
  /// Virtual so that subclasses can chain extra notifications after the base raise.
  /// </summary>
  public virtual void RaisePropertyChanged(string propertyName)
  {
      raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
  }
  public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> )System.Delegate.Combine(m_ErrorsChanged, value);
            GC.KeepAlive(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> )System.Delegate.Remove(m_ErrorsChanged, value);
            GC.KeepAlive(this);
        }
    }
  [System.Runtime.CompilerServices.SpecialName]
  protected virtual void raise_ErrorsChanged(System.Object value0, System.ComponentModel.DataErrorsChangedEventArgs value1)
  {
      var handler = m_ErrorsChanged;
      if (handler != null)
      {
          handler(value0, value1);
      }
  }
  public void RaiseErrorsChanged(string propertyName)
  {
      raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
  }
	/// <summary>
	/// Reads the pointer out of the handle on each access, so after the handle is reset it returns
	/// whatever the holder then stores.
	/// </summary>
	public unsafe global::ISolidsSweepManager* RawNativeModel
	{
		get
		{
			global::ISolidsSweepManager * result = m_spNativeModel.GetNativeManager();
			GC.KeepAlive(this);
			return result;
		}
	}
	protected void RegisterBoolPropertyDestroyer(System.Action<EditableBoolViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterPropertyDestroyer<T>(System.Action<T> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterStringPropertyDestroyer(System.Action<EditableStringViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterDoublePropertyDestroyer(System.Action<EditableDoubleViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterIntPropertyDestroyer(System.Action<EditableIntViewModel> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	protected void RegisterChainReferencesPropertyDestroyer(System.Action<MCCoreBase.Interop.Chaining.ChainReferenceViewModelCollection> setter)
	{
		m_PropertyDestroyers.Add(setter);
		GC.KeepAlive(this);
	}
	/// <summary>
	/// Unlike property destroyers, command setters are merged into one multicast delegate; each
	/// registration adds another invocation, including repeats for the same property.
	/// </summary>
	protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
	{
		m_CommandDestroyer = (System.Action<System.Windows.Input.ICommand>)System.Delegate.Combine(m_CommandDestroyer, setter);
		GC.KeepAlive(this);
	}
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
	{
		// Only the managed path does work, and a false flag passes through untouched. The nested
		// finally blocks dispose the observer handle and then the native handle even if an earlier
		// step throws.
		if (A_0)
		{
			try
			{
				ReleaseManagedResources();
			}
			finally
			{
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
	/// <summary>
	/// Runs the managed path, then tells the runtime that no finalizer call is needed.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Reports no errors by default; GetErrors returns an empty array for any name, including null.
	/// </summary>
	public virtual bool HasErrors => false;
	public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
}
}
