/*
 * Base for view models over a native manager: it owns a handle to the native manager and an
 * observer handle, and it raises PropertyChanged and ErrorsChanged for bindings. It also keeps a
 * multicast list of property destroyers that subclasses register. Disposal runs in a fixed order:
 * first the destroyers, while both handles are still held, then the observer handle, then the
 * native manager handle. Nested finally blocks make each later step run even if an earlier one
 * throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
[TypeConverter( typeof( ExpandableObjectConverter ) )]
public partial class NativeManagerViewModel : IViewModelBase, IDisposable
{
	public static string IsInvalidPropertyName;
	public static string ErrorSeverity;
	public static string WarningSeverity;
	public static string InformationSeverity;
	private PropertyChangedEventHandler m_PropertyChanged;
	private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
	protected readonly SolidsAlignToFaceManagerHandle m_spNativeModel;
	protected unsafe IObservableModelProxy* m_pModelProxy;
	protected bool m_InPropertyDestroyer;
	private readonly ManagerObserverHandle m_spModelObserver;
	private bool m_IsDisposed;
	/// <summary>
	/// A multicast delegate of destroyers in registration order. It is null until the first
	/// registration and becomes null again after disposal.
	/// </summary>
	private Action m_PropertyDestroyer;
	private void DisposeUnmanaged()
	{
	}
	public virtual event PropertyChangedEventHandler PropertyChanged
	{
		// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
		// cannot lose a handler.
		[MethodImpl( MethodImplOptions.Synchronized )]
		add
		{
			m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine( m_PropertyChanged, value );
		}
		[MethodImpl( MethodImplOptions.Synchronized )]
		remove
		{
			m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove( m_PropertyChanged, value );
		}
	}
	protected virtual void raise_PropertyChanged( object sender, PropertyChangedEventArgs args )
	{
		// Copying to a local keeps the null check and the call on the same delegate, even if a
		// handler unsubscribes in between.
		PropertyChangedEventHandler handler = m_PropertyChanged;
		if ( handler != null )
		{
			handler( sender, args );
		}
	}
	public virtual void RaisePropertyChanged( string propertyName )
	{
		raise_PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
	}
	public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
	{
		[MethodImpl( MethodImplOptions.Synchronized )]
		add
		{
			m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine( m_ErrorsChanged, value );
		}
		[MethodImpl( MethodImplOptions.Synchronized )]
		remove
		{
			m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove( m_ErrorsChanged, value );
		}
	}
	protected virtual void raise_ErrorsChanged( object sender, DataErrorsChangedEventArgs args )
	{
		EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
		if ( handler != null )
		{
			handler( sender, args );
		}
	}
	public void RaiseErrorsChanged( string propertyName )
	{
		raise_ErrorsChanged( this, new DataErrorsChangedEventArgs( propertyName ) );
	}
	[Browsable( false )]
	public unsafe ISolidsAlignToFaceManager* RawNativeModel
	{
		get
		{
			// The pointer is read through the handle, so the result is only meaningful until
			// m_spNativeModel is disposed.
			ISolidsAlignToFaceManager* manager = m_spNativeModel.GetNativeManager();
			GC.KeepAlive( this );
			return manager;
		}
	}
	protected void RegisterPropertyDestroyer( Action destroyer )
	{
		// Delegate equality compares target and method, so registering the same bound method twice
		// adds it once. For example, registering A, B, A yields the list A then B.
		if ( m_PropertyDestroyer == null || Array.LastIndexOf( m_PropertyDestroyer.GetInvocationList(), destroyer ) == -1 )
		{
			m_PropertyDestroyer = (Action)Delegate.Combine( m_PropertyDestroyer, destroyer );
		}
		GC.KeepAlive( this );
	}
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
	{
		// With disposing false, nothing is released here.
		if ( !disposing )
		{
			return;
		}
		try
		{
			DisposeManaged();
		}
		finally
		{
			try
			{
				( (IDisposable)m_spModelObserver ).Dispose();
			}
			finally
			{
				( (IDisposable)m_spNativeModel ).Dispose();
			}
		}
	}
	public void Dispose()
	{
		Dispose( true );
		GC.SuppressFinalize( this );
		GC.KeepAlive( this );
	}

   /// <summary>
   /// The field is cleared before the invoke, so a re-entrant or repeated Dispose finds null. If
   /// one destroyer throws, the destroyers after it in the list do not run.
   /// </summary>
   private void DisposeManaged()
   {
      // Runs each registered property destroyer once.
      System.Action destroyer = this.m_PropertyDestroyer;
      this.m_PropertyDestroyer = null;
      destroyer?.Invoke();
   }
}
}
