/*
 * Abstract view model for an editable check-method value, adding the value, its enable and lock
 * flags, standard and recent value lists and Enter/Delete commands on top of
 * CheckMethodViewModelBase. These members are plain stored properties that raise no change events
 * themselves. Two values-observer handles start around null pointers, and derived classes supply
 * how a native value is added to or removed from a list. Disposing releases and resets both
 * observers, runs the base's disposal, then frees the recent and standard observer handles, each
 * step in a finally.
 */
using JalnoNor.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class EditableCheckMethodViewModel
		: CheckMethodViewModelBase, IDisposable
	{
		unsafe protected EditableCheckMethodViewModel(global::ISolidsConstantFilletManager.IEditableCheckMethod* pNativeModel)
			: base(pNativeModel)
		{
			m_spStandardValuesObserver = new ValuesObserverHandle2(null);
			m_spRecentValuesObserver = new ValuesObserverHandle2(null);
		}

		/// <summary>
		/// Derived types decide how a native value pointer becomes an entry in, or is taken out of,
		/// the given collection.
		/// </summary>
		unsafe protected abstract void AddCollectionValue(ObservableCollection<SolidsConstantFilletManagerViewModel.CheckMethod> collection, NativeLayouts.NativeValuePointer* spValue);
		unsafe protected abstract void RemoveCollectionValue(ObservableCollection<SolidsConstantFilletManagerViewModel.CheckMethod> collection, NativeLayouts.NativeValuePointer* spValue);

		unsafe private void DisposeResources()
		{
			// Later calls return at once, so each observer is released only once.
			if (m_IsDisposed) return;
			// The connector is read from the holder and released before reset is called on that
			// holder.
			Module1.ReleaseValuesObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();

			Module1.ReleaseValuesObserver(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();

			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		[Category("EditableValue")]
		[DisplayName("EnterKeyCommand")]
		public ICommand EnterKeyCommand
		{
			get { return m_EnterKeyCommand; }
		}
		private void DestroyEnterKeyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			// Same pattern as the base's destroyers: the field is nulled, listeners are told, and
			// then the old command is disposed if it is IDisposable.
			ICommand oldValue = m_EnterKeyCommand;
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			if (oldValue is IDisposable)
				((IDisposable)oldValue).Dispose();

			GC.KeepAlive(this);
		}
		[Category("EditableValue")]
		[DisplayName("DeleteCommand")]
		public ICommand DeleteCommand
		{
			get { return m_DeleteCommand; }
		}
		
		[Category("EditableValue")]
		public virtual SolidsConstantFilletManagerViewModel.CheckMethod Value 
		{
			get { return m_Value; }
			// The setter stores the value without raising PropertyChanged.
			set { m_Value = value; }
		}
		[Category("EditableValue")]
		public Boolean IsEnabled { get; set; }
		[Category("EditableValue")]
		public Boolean IsReadOnly { get; set; }
		[Category("EditableValue")]
		public Boolean IsHardLocked { get; set; }
		[Category("EditableValue")]
		public Boolean IsSoftLocked { get; set; }
		[Category("EditableValue")]
		public Boolean HasSyntaxError { get; set; }
		[Category("EditableValue")]
		public Boolean HasValue { get; set; }
		[Category("EditableValue")]
		public ObservableCollection<SolidsConstantFilletManagerViewModel.CheckMethod> StandardValues
		{
			get { return m_StandardValues; }
			set { m_StandardValues = value; }
		}
		[Category("EditableValue")]
		public Boolean UseRecentValues { get; set; }
		[Category("EditableValue")]
		public Boolean CanRemoveRecentValues { get; set; }
		[Category("EditableValue")]
		public ObservableCollection<SolidsConstantFilletManagerViewModel.CheckMethod> RecentValues
		{
			get { return m_RecentValues; }
			set { m_RecentValues = value; }
		}

		protected virtual String DebuggerDisplay
		{
			// A Value whose ToString gives "R" shows as {R}; a null Value shows as {}.
			get { return "{" + "" + Value + "}"; }
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
		{
			if (bDisposing)
			{
				try
				{
					DisposeResources();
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
							m_spRecentValuesObserver.Dispose();
						}
						finally
						{
							m_spStandardValuesObserver.Dispose();
						}
					}
				}
			}
			else
			{
				// Without disposing, only the base is called, and the base does nothing in that
				// case.
				base.Dispose(false);
			}
		}

		private bool m_IsDisposed = false;
		private ICommand m_EnterKeyCommand;
		private ICommand m_DeleteCommand;
		private SolidsConstantFilletManagerViewModel.CheckMethod m_Value;
		private ObservableCollection<SolidsConstantFilletManagerViewModel.CheckMethod> m_StandardValues;
		private ObservableCollection<SolidsConstantFilletManagerViewModel.CheckMethod> m_RecentValues;
		private readonly ValuesObserverHandle2 m_spStandardValuesObserver;
		private readonly ValuesObserverHandle2 m_spRecentValuesObserver;
	}  // EditableCheckMethodViewModel
}
