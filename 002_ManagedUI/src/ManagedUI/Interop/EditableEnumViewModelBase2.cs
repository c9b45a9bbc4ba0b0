/*
 * An abstract base for an editable FitEnum value, carrying the value and its binding state: the
 * enabled, read-only, lock, syntax-error and has-value flags, the standard and recent value lists,
 * and the enter and delete commands. Two native observer handles hold the standard and recent
 * sources, and subclasses turn each native item into an enum member through AddCollectionValue and
 * RemoveCollectionValue. When disposing, Dispose runs ReleaseObservers, then the base Dispose,
 * then disposes the recent and standard handles. Each step sits in a finally so a throw in one
 * still lets the later ones run; when finalizing, only the base runs.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using JalnoNor.ViewModels;
using NativeLayouts;

namespace ManagedUI.Interop;

[DebuggerDisplay("{DebuggerDisplay,nq}")]
public abstract class EditableEnumViewModelBase2 : EditableFitEnumViewModel2, IDisposable
{
	private bool m_IsDisposed;

	private ICommand m_EnterKeyCommand;

	private ICommand m_DeleteCommand;

	private unsafe readonly ModelPointerHandle m_spStandardValuesObserver;

	private unsafe readonly ModelPointerHandle m_spRecentValuesObserver;

	[DisplayName("EnterKeyCommand")]
	[Category("EditableValue")]
	public ICommand EnterKeyCommand => m_EnterKeyCommand;

	[DisplayName("DeleteCommand")]
	[Category("EditableValue")]
	public ICommand DeleteCommand => m_DeleteCommand;

	[Category("EditableValue")]
	public virtual SolidsHoleFitViewModel.FitEnum Value { get; set; }

	[Category("EditableValue")]
	public bool IsEnabled { get; set; }

	[Category("EditableValue")]
	public bool IsReadOnly { get; set; }

	[Category("EditableValue")]
	public bool IsHardLocked { get; set; }

	[Category("EditableValue")]
	public bool IsSoftLocked { get; set; }

	[Category("EditableValue")]
	public bool HasSyntaxError { get; set; }

	[Category("EditableValue")]
	public bool HasValue { get; set; }

	[Category("EditableValue")]
	public ObservableCollection<SolidsHoleFitViewModel.FitEnum> StandardValues { get; set; }

	[Category("EditableValue")]
	public bool UseRecentValues { get; set; }

	[Category("EditableValue")]
	public bool CanRemoveRecentValues { get; set; }

	[Category("EditableValue")]
	public ObservableCollection<SolidsHoleFitViewModel.FitEnum> RecentValues { get; set; }

	/// <summary>
	/// Shows the enum name in braces, e.g. a Value of Press displays as {Press}.
	/// </summary>
	protected virtual string DebuggerDisplay => "{" + Value + "}";

	/// <summary>
	/// Unlike the child view model destroyers, this one disposes the command only if it implements
	/// IDisposable.
	/// </summary>
	private void DestroyEnterKeyCommandProperty()
	{
		m_InPropertyDestroyer = true;
		ICommand enterKeyCommand = m_EnterKeyCommand;
		m_EnterKeyCommand = null;
		RaisePropertyChanged("EnterKeyCommand");
		if (enterKeyCommand is IDisposable disposable)
		{
			disposable.Dispose();
		}
	}

	protected unsafe abstract void AddCollectionValue(ObservableCollection<SolidsHoleFitViewModel.FitEnum> collection, NativeValueItem2* spValue);

	protected unsafe abstract void RemoveCollectionValue(ObservableCollection<SolidsHoleFitViewModel.FitEnum> collection, NativeValueItem2* spValue);

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				ReleaseObservers();
			}
			finally
			{
				try
				{
					base.Dispose(true);
				}
				finally
				{
					try
					{
						((IDisposable)m_spRecentValuesObserver).Dispose();
					}
					finally
					{
						((IDisposable)m_spStandardValuesObserver).Dispose();
					}
				}
			}
		}
		else
		{
			base.Dispose(false);
		}
	}

	private unsafe void ReleaseObservers()
	{
		// Each observer's current target is passed to Module1.wxi before reset, so wxi receives
		// the pointer the handle still holds.
		Module1.wxi(m_spStandardValuesObserver.op_MemberSelection());
		m_spStandardValuesObserver.reset();
		Module1.wxi(m_spRecentValuesObserver.op_MemberSelection());
		m_spRecentValuesObserver.reset();
		if (!m_IsDisposed)
		{
			m_IsDisposed = true;
		}
	}
}
