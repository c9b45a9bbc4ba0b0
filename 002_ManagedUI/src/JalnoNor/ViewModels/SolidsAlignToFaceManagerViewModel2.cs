/*
 * Exposes OK, Cancel and Help commands to a bound view on top of the native manager base class.
 * Each command has a destroyer that nulls its field, raises PropertyChanged and then disposes the
 * old command if it is IDisposable. Dispose flags this instance on the disposing path and always
 * finishes in the base class. The base runs whatever destroyers were registered and then releases
 * its observer and native handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;

namespace JalnoNor.ViewModels
{
public class SolidsAlignToFaceManagerViewModel2 : ManagedUI.Interop.NativeManagerViewModel, IDisposable
{
	private bool m_IsDisposed;
	private ICommand m_OKCommand;
	private ICommand m_CancelCommand;
	private ICommand m_HelpCommand;
	private void DisposeManaged()
	{
		if ( m_IsDisposed )
		{
			return;
		}
		m_IsDisposed = true;
	}
	private void DisposeUnmanaged()
	{
	}
	[DisplayName( "OKCommand" )]
	public ICommand OKCommand
	{
		get
		{
			return m_OKCommand;
		}
	}
	/// <summary>
	/// The command is cleared and announced before disposal, so a binding that re-reads OKCommand
	/// sees null rather than a disposed command.
	/// </summary>
	private void DestroyOKCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand tmp = m_OKCommand;
		m_OKCommand = null;
		RaisePropertyChanged( "OKCommand" );
		IDisposable id = tmp as IDisposable;
		if ( id != null )
		{
			id.Dispose();
		}
		GC.KeepAlive( this );
	}
	[DisplayName( "CancelCommand" )]
	public ICommand CancelCommand
	{
		get
		{
			return m_CancelCommand;
		}
	}
	private void DestroyCancelCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand tmp = m_CancelCommand;
		m_CancelCommand = null;
		RaisePropertyChanged( "CancelCommand" );
		IDisposable id = tmp as IDisposable;
		if ( id != null )
		{
			id.Dispose();
		}
		GC.KeepAlive( this );
	}
	[DisplayName( "HelpCommand" )]
	public ICommand HelpCommand
	{
		get
		{
			return m_HelpCommand;
		}
	}
	private void DestroyHelpCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand tmp = m_HelpCommand;
		m_HelpCommand = null;
		RaisePropertyChanged( "HelpCommand" );
		IDisposable id = tmp as IDisposable;
		if ( id != null )
		{
			id.Dispose();
		}
		GC.KeepAlive( this );
	}
	/// <summary>
	/// base.Dispose sits in finally, so the base teardown runs even if the flag step throws.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
	{
		try
		{
			if ( disposing )
			{
				if ( !m_IsDisposed )
				{
					m_IsDisposed = true;
				}
			}
		}
		finally
		{
			base.Dispose( disposing );
		}
	}
}
}
