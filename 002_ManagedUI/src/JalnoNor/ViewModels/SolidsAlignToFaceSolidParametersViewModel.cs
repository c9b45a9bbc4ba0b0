/*
 * Holds two commands and two editable string values on top of the NativeModelViewModel7 base.
 * Every one of these members is torn down by a destroyer that nulls the field, raises
 * PropertyChanged under the member's name and then disposes the old object. Disposal flags this
 * instance and then defers to the base. The base runs the registered destroyers before it frees
 * its observer and native model handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;

namespace JalnoNor.ViewModels
{
public class SolidsAlignToFaceSolidParametersViewModel : ManagedUI.Interop.NativeModelViewModel7
{
	private bool m_IsDisposed;
	private ICommand m_SelectSolidCommand;
	private ICommand m_SelectAlignmentEdgeCommand;
	/// <summary>
	/// SolidName and AlignmentEdgeName have no public property in this class, but their destroyers
	/// still raise PropertyChanged under those names.
	/// </summary>
	private ManagedUI.Interop.EditableStringViewModel m_SolidName;
	private ManagedUI.Interop.EditableStringViewModel m_AlignmentEdgeName;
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
	[DisplayName( "SelectSolidCommand" )]
	public ICommand SelectSolidCommand
	{
		get
		{
			return m_SelectSolidCommand;
		}
	}
	/// <summary>
	/// A command is disposed only if it implements IDisposable; any other ICommand is simply
	/// released.
	/// </summary>
	private void DestroySelectSolidCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand tmp = m_SelectSolidCommand;
		m_SelectSolidCommand = null;
		RaisePropertyChanged( "SelectSolidCommand" );
		IDisposable id = tmp as IDisposable;
		if ( id != null )
		{
			id.Dispose();
		}
		GC.KeepAlive( this );
	}
	[DisplayName( "SelectAlignmentEdgeCommand" )]
	public ICommand SelectAlignmentEdgeCommand
	{
		get
		{
			return m_SelectAlignmentEdgeCommand;
		}
	}
	private void DestroySelectAlignmentEdgeCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand tmp = m_SelectAlignmentEdgeCommand;
		m_SelectAlignmentEdgeCommand = null;
		RaisePropertyChanged( "SelectAlignmentEdgeCommand" );
		IDisposable id = tmp as IDisposable;
		if ( id != null )
		{
			id.Dispose();
		}
		GC.KeepAlive( this );
	}
	/// <summary>
	/// Editable strings are disposed directly, after the notification, and are skipped if the field
	/// is already null.
	/// </summary>
	private void DestroySolidNameProperty()
	{
		m_InPropertyDestroyer = true;
		ManagedUI.Interop.EditableStringViewModel tmp = m_SolidName;
		m_SolidName = null;
		RaisePropertyChanged( "SolidName" );
		if ( tmp != null )
		{
			tmp.Dispose();
		}
		GC.KeepAlive( this );
	}
	private void DestroyAlignmentEdgeNameProperty()
	{
		m_InPropertyDestroyer = true;
		ManagedUI.Interop.EditableStringViewModel tmp = m_AlignmentEdgeName;
		m_AlignmentEdgeName = null;
		RaisePropertyChanged( "AlignmentEdgeName" );
		if ( tmp != null )
		{
			tmp.Dispose();
		}
		GC.KeepAlive( this );
	}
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
