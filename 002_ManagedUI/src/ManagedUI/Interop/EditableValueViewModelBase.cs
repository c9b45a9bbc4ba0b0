/*
 * Abstract base for an editable value whose type is fixed to ThreadDirectionEnum through the using
 * alias. It exposes the value, its state flags, and standard and recent value lists to bindings.
 * Subclasses supply the conversion from a native value item to an enum member through
 * AddCollectionValue and RemoveCollectionValue. Two ValueCollectionObserver fields link the lists
 * to native collections: they are detached and reset in OnDispose, and disposed only after the
 * base class cleanup has run.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using NativeLayouts;
using static NativeModule;
using ThreadDirectionEnum = JalnoNor.ViewModels.SolidsHoleThreadedStyleViewModel.ThreadDirectionEnum;

namespace ManagedUI.Interop
{
	// ===============================================================================
	// Create definition for public class 'EditableValueViewModelBase'                        
	// ===============================================================================
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class EditableValueViewModelBase : NativeModelViewModelBase, IDisposable
	{
		private bool m_IsDisposed;
		private ICommand m_EnterKeyCommand;
		private ICommand m_DeleteCommand;
		private ThreadDirectionEnum m_Value;
		private ObservableCollection<ThreadDirectionEnum> m_StandardValues;
		private ObservableCollection<ThreadDirectionEnum> m_RecentValues;
		/// <summary>
		/// These observers are detached and reset in OnDispose, then disposed last, recent values
		/// before standard values.
		/// </summary>
		private readonly ValueCollectionObserver m_spStandardValuesObserver;
		private readonly ValueCollectionObserver m_spRecentValuesObserver;

		/// <summary>
		/// A subclass reads the native item pointed to by spValue, converts it to an enum member
		/// and adds it. RemoveCollectionValue is the matching removal.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(ObservableCollection<ThreadDirectionEnum> collection, SegStyleRef* spValue);

		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<ThreadDirectionEnum> collection, SegStyleRef* spValue);

		/// <summary>
		/// Each observer is detached from the native side before reset() releases it, standard
		/// values first, then recent values. The flag check comes afterwards, so the detach and
		/// reset steps run on every call, not only the first.
		/// </summary>
		private unsafe void OnDispose()
		{
			DetachObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			DetachObserver(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		// ------------------------------------- Properties---------------------------------------- -
		#region Property 'EnterKeyCommand'

		[DisplayName("EnterKeyCommand")]
		[Category("EditableValue")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
		}

		private void DestroyEnterKeyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand currValue = m_EnterKeyCommand;
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			IDisposable disposable = currValue as IDisposable;
			if (disposable != null)
			{
				// Release reference to object
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion // PropertyDestroyer 'EnterKeyCommand'

		[Category("EditableValue")]
		[DisplayName("DeleteCommand")]
		public ICommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand;
			}
		}

		/// <summary>
		/// Virtual, so DebuggerDisplay and other readers get a subclass's override instead of
		/// m_Value.
		/// </summary>
		[Category("EditableValue")]
		public virtual ThreadDirectionEnum Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = value;
			}
		}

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
		public ObservableCollection<ThreadDirectionEnum> StandardValues
		{
			get
			{
				return m_StandardValues;
			}
			set
			{
				m_StandardValues = value;
			}
		}

		[Category("EditableValue")]
		public bool UseRecentValues { get; set; }

		[Category("EditableValue")]
		public bool CanRemoveRecentValues { get; set; }

		[Category("EditableValue")]
		public ObservableCollection<ThreadDirectionEnum> RecentValues
		{
			get
			{
				return m_RecentValues;
			}
			set
			{
				m_RecentValues = value;
			}
		}

		/// <summary>
		/// The current Value is wrapped in braces, so Left shows as "{Left}". The nq in the
		/// DebuggerDisplay attribute shows it without quotes.
		/// </summary>
		protected virtual string DebuggerDisplay
		{
			get
			{
				try
				{
					return "{" + Value.ToString() + "}";
				}
				finally
				{
					GC.KeepAlive(this);
				}
			}
		}

		// ------------------------------------- Destructors---------------------------------------- -

		#region Dispose

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// On finalization (false), only base.Dispose(false) runs, and the observers are not
			// touched.
			if (A_0)
			{
				// Dispose of managed resources
				try
				{
					OnDispose();
				}
				finally
				{
					// The nested finally blocks order cleanup as OnDispose, base cleanup,
					// recent-values observer, then standard-values observer. Each step runs even
					// if an earlier one throws.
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
				// Finalize the base class
				base.Dispose(false);
			}
		}


		#endregion // Dispose
	}
}
