/*
 * Wraps native editable objects, an operation type and a selection method, in managed view models
 * that a UI can bind to. Each base view model holds a handle to its native model and raises
 * PropertyChanged and ErrorsChanged through locked multicast delegates. It also collects property
 * destroyer callbacks that run once when Dispose(true) is called. The editable value subclasses
 * add a Value, state flags, and standard and recent value collections, filled through abstract
 * hooks that read an enum from native value items. Small sealed holder classes own native holders
 * obtained from Module1.NewHolder and released through Module1.FreeHolder. On disposal the derived
 * class releases its value observers first, then the base runs destroyers and disposes its
 * observer and native handle, and the derived class disposes its own holders last.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Diagnostics;
using Convert = System.Convert;
using JalnoNor.ViewModels;
using MCCoreBase.ViewModels;
using ManagedUI.Interop;
using OperationType = JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.OperationType;
using SelectionMethod = JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.SelectionMethod;

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeOperationViewModelBase : IViewModelBase, IDisposable
	{
		/// <summary>
		/// Backing multicast delegate for PropertyChanged; it is null while nobody subscribes and
		/// becomes null again once every handler is removed, which raise_PropertyChanged tolerates.
		/// </summary>
		private PropertyChangedEventHandler m_PropertyChangedHandler;

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance for the call, so concurrent add and remove calls
			// cannot lose a handler while the combined delegate is rebuilt.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			// Copies the delegate to a local first, so a handler removed on another thread between
			// the null check and the call cannot cause a null invocation; with no subscribers
			// nothing is raised.
			PropertyChangedEventHandler propertyChangedEventHandler = m_PropertyChangedHandler;
			propertyChangedEventHandler?.Invoke(value0, value1);
		}

		/// <summary>
		/// Sends this instance as the sender; for example RaisePropertyChanged("EnterKeyCommand")
		/// tells bindings to re-read that property.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		/// <summary>
		/// Backing delegate for ErrorsChanged, kept and guarded the same way as the PropertyChanged
		/// handler.
		/// </summary>
		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
		{
			EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChangedHandler;
			eventHandler?.Invoke(value0, value1);
		}

		/// <summary>
		/// Counterpart of RaisePropertyChanged for validation listeners, naming the property whose
		/// errors changed.
		/// </summary>
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Wraps the caller's pointer in an EditableOperationHandle and creates the model observer
		/// holder around a null pointer; both are disposed at the end of Dispose(true), observer
		/// first.
		/// </summary>
		public unsafe NativeOperationViewModelBase(ISolidsFindHolesManager.IEditableOperationType* pNativeModel)
		{
			m_spNativeModel = new EditableOperationHandle(pNativeModel);
			m_spModelObserver = new EditorHandle(null);
		}

		/// <summary>
		/// Owns the native model pointer; RawNativeModel reads through it, and Dispose(true)
		/// disposes it as the final step.
		/// </summary>
		protected readonly EditableOperationHandle m_spNativeModel;

		protected unsafe IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// Set to true by the destroy methods before they clear their command and raise
		/// PropertyChanged.
		/// </summary>
		protected bool m_InPropertyDestroyer;

		private readonly EditorHandle m_spModelObserver;

		private bool m_IsDisposed;

		/// <summary>
		/// Multicast list of cleanup callbacks added by RegisterPropertyDestroyer and run by amqb
		/// during Dispose(true).
		/// </summary>
		private Action m_PropertyDestroyer;

		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		public bool IsInvalid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		[Browsable(false)]
		public unsafe ISolidsFindHolesManager.IEditableOperationType* RawNativeModel
		{
			get
			{
				// Reads the pointer from the handle on every call; KeepAlive keeps this instance
				// reachable until the read has finished.
				ISolidsFindHolesManager.IEditableOperationType* result = m_spNativeModel.GetOperationType();
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Adds a destroyer only when no equal delegate is already in the list; delegate equality
		/// compares target and method, so registering the same instance method twice leaves one
		/// entry, which runs once.
		/// </summary>
		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), (object)destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, (Delegate)destroyer);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Teardown order is destroyers, then the model observer, then the native model; each
			// later step sits in a finally, so a throw in one step still lets the rest run. With
			// disposing false, this base releases nothing.
			if (disposing)
			{
				try
				{
					amqb();
				}
				finally
				{
					try
					{
						((global::System.IDisposable)m_spModelObserver).Dispose();
					}
					finally
					{
						((global::System.IDisposable)m_spNativeModel).Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			// Suppresses finalization because the disposing path has already released everything
			// this class owns.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private void amqb()
		{
			// Runs each registered property destroyer once.
			System.Action destroyer = this.m_PropertyDestroyer;
			// Clearing the field before invoking means a second Dispose finds null and runs
			// nothing; the multicast call runs destroyers in registration order and stops at the
			// first one that throws.
			this.m_PropertyDestroyer = null;
			destroyer?.Invoke();
		}
	}
}

public sealed partial class ValueCollectionObserver : IDisposable
{
	/// <summary>
	/// Native holder whose first 8 bytes hold the wrapped entry pointer; op_MemberSelection reads
	/// it, reset passes it to Module1.agpk, and the Dispose pair releases it.
	/// </summary>
	private unsafe NativeLayouts.NativeVellum* pPtr;

	[SpecialName]
	public unsafe ManagedUI.Interop.NativeValueEntry* op_MemberSelection()
	{
		// Reads the holder's first slot as a 64-bit value and casts it to the entry pointer; pPtr
		// must still point at a live holder when this runs.
		long result = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ManagedUI.Interop.NativeValueEntry*)result;
	}

	/// <summary>
	/// OperationEditableValue calls this right after passing the current entry to Module1.agnp.
	/// </summary>
	public unsafe void reset()
	{
		Module1.agpk(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches call FreeHolder with the field passed by ref, which lets it write pPtr;
		// the disposing flag only selects which private helper runs.
		if (disposing)
		{
			amqe();
			return;
		}
		amqd();
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

   private unsafe void amqe()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void amqd()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}

namespace ManagedUI.Interop
{
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class OperationEditableValue : NativeOperationViewModelBase, IDisposable
	{
		/// <summary>
		/// The base constructor runs first and sets up the native handle and model observer; then
		/// both value observers start as holders around a null pointer.
		/// </summary>
		protected unsafe OperationEditableValue(ISolidsFindHolesManager.IEditableOperationType* pNativeModel)
			: base(pNativeModel)
		{
			m_spStandardValuesObserver = new ValueCollectionObserver(null);
			m_spRecentValuesObserver = new ValueCollectionObserver(null);
		}

		/// <summary>
		/// Hooks that derived classes implement to map one native value item into or out of a
		/// managed collection such as StandardValues or RecentValues.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(ObservableCollection<OperationType> collection, NativeLayouts.NativeOperationValue* spValue);

		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<OperationType> collection, NativeLayouts.NativeOperationValue* spValue);

		private bool m_IsDisposed;

		private unsafe void ReleaseValueObservers()
		{
			// Guarded by this class's own private flag, separate from the base's, so a repeated
			// call returns at once. Otherwise, for the standard observer and then the recent one,
			// it hands the current entry to Module1.agnp and then resets the holder.
			if (m_IsDisposed) return;
			Module1.agnp(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			Module1.agnp(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		/// <summary>
		/// Holders for the standard and recent value entries. ReleaseValueObservers releases them
		/// first in Dispose(true), and they are disposed last, recent before standard.
		/// </summary>
		private readonly ValueCollectionObserver m_spStandardValuesObserver;

		private readonly ValueCollectionObserver m_spRecentValuesObserver;

		private ICommand m_EnterKeyCommand;

		[Category("EditableValue")]
		[DisplayName("EnterKeyCommand")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
		}

		private void DestroyEnterKeyCommandProperty()
		{
			// Clears the field before raising PropertyChanged, so a handler that reads
			// EnterKeyCommand sees null. The old command is disposed only after the notification,
			// and only if it implements IDisposable.
			m_InPropertyDestroyer = true;
			ICommand enterKeyCommand = m_EnterKeyCommand;
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			if (enterKeyCommand is global::System.IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		private ICommand m_DeleteCommand;

		[DisplayName("DeleteCommand")]
		[Category("EditableValue")]
		public ICommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand;
			}
		}

		private OperationType m_Value;

		/// <summary>
		/// A plain get and set with no change notification; code that needs bindings refreshed must
		/// call RaisePropertyChanged("Value") itself.
		/// </summary>
		[Category("EditableValue")]
		public virtual OperationType Value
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
		public bool IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool HasValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		private ObservableCollection<OperationType> m_StandardValues;

		/// <summary>
		/// The setter swaps the collection reference without raising PropertyChanged; the add and
		/// remove hooks work on whichever collection they are passed.
		/// </summary>
		[Category("EditableValue")]
		public ObservableCollection<OperationType> StandardValues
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
		public bool UseRecentValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool CanRemoveRecentValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		private ObservableCollection<OperationType> m_RecentValues;

		/// <summary>
		/// Like StandardValues, replacing this collection raises no notification.
		/// </summary>
		[Category("EditableValue")]
		public ObservableCollection<OperationType> RecentValues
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

		protected virtual string DebuggerDisplay
		{
			get
			{
				// Boxes the enum and takes its name, so a value named X shows as {X}, and a number
				// with no defined name shows as its digits. Value is virtual, so an override such
				// as OperationAssignableValue's supplies what is shown.
				string text = ((Enum)(object)Value).ToString();
				string result = "{" + text + "}";
				GC.KeepAlive(this);
				return result;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// With disposing true, the return inside try still runs the finally chain: value
			// observers are released, then the base teardown runs, then the recent and standard
			// holders are disposed.
			if (disposing)
			{
				try
				{
					ReleaseValueObservers();
					return;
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
							((global::System.IDisposable)m_spRecentValuesObserver).Dispose();
						}
						finally
						{
							((global::System.IDisposable)m_spStandardValuesObserver).Dispose();
						}
					}
				}
			}
			// Reached only when disposing is false; it forwards to base.Dispose(false), which
			// releases nothing in the base.
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
	public partial class OperationAssignableValue : OperationEditableValue
	{
		public unsafe OperationAssignableValue(ISolidsFindHolesManager.IEditableOperationType* pNativeModel)
			: base(pNativeModel)
		{
			// The command forwards its string parameter to OnAssignValueCommand. Registering
			// DestroyAssignValueCommandProperty lets the base Dispose(true) clear and dispose this
			// command.
			m_AssignValueCommand = new ManagedUI.DelegateCommand<string>(value => OnAssignValueCommand(value));
			RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
		}

		private bool m_IsDisposed;

		private ICommand m_AssignValueCommand;

		[DisplayName("AssignValueCommand")]
		[Browsable(false)]
		public ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
		}

		private void DestroyAssignValueCommandProperty()
		{
			// Same order as the enter-key destroyer: set the flag, clear the field, notify
			// listeners, then dispose the old command if it is IDisposable.
			m_InPropertyDestroyer = true;
			ICommand assignValueCommand = m_AssignValueCommand;
			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
			if (assignValueCommand is global::System.IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// This auto-property replaces the base storage, so values assigned through
		/// OnAssignValueCommand are stored here and the base m_Value is left untouched.
		/// </summary>
		public override OperationType Value
		{
			get;
			set;
		}

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse is case-sensitive and accepts a member name or a numeric string. "3"
			// yields the value 3 even if no member has it; an unknown name throws
			// ArgumentException and null throws ArgumentNullException.
			Value = (OperationType)Enum.Parse(typeof(OperationType), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Only sets this class's own flag; all release work is left to
				// OperationEditableValue.Dispose(true) in the finally.
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}
        /// <summary>
        /// Reads the first 4 bytes of the item as an int. Add does not check for duplicates, so the
        /// same value can appear more than once.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<OperationType> collection, NativeLayouts.NativeOperationValue* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((OperationType)(*(int*)spValue));
        }

        /// <summary>
        /// ObservableCollection.Remove takes out only the first equal item and does nothing when
        /// the value is absent.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<OperationType> collection, NativeLayouts.NativeOperationValue* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((OperationType)(*(int*)spValue));
        }
	}
}

public sealed partial class NativeModelHandle8 : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe NativeModelHandle8(void* p)
	{
		this.pPtr = (NativeLayouts.NativeSelectionMethodHandle*)Module1.NewHolder(p);
	}

	/// <summary>
	/// Holder read by both accessor methods; its first 8 bytes are the wrapped selection-method
	/// pointer.
	/// </summary>
	private unsafe NativeLayouts.NativeSelectionMethodHandle* pPtr;

	public unsafe ISolidsFindHolesManager.IEditableSelectionMethod* GetSelectionMethodPointer()
	{
		// Reads the same slot as op_MemberSelection and returns the same pointer; RawNativeModel
		// in the selection base uses this accessor.
		long result = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ISolidsFindHolesManager.IEditableSelectionMethod*)result;
	}

	[SpecialName]
	public unsafe ISolidsFindHolesManager.IEditableSelectionMethod* op_MemberSelection()
	{
		long result = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ISolidsFindHolesManager.IEditableSelectionMethod*)result;
	}

	public unsafe void reset()
	{
		// Passes the holder to Module1.agql; the holder stays allocated until Dispose.
		Module1.agql(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// As in the other holders, both branches free through FreeHolder by ref; only the helper
		// differs.
		if (disposing)
		{
			amqn();
			return;
		}
		amqm();
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

   private unsafe void amqn()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void amqm()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}

public sealed partial class SelectionModelObserver : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe SelectionModelObserver(void* p)
	{
		// NativeSelectionViewModelBase passes null here, so this holder starts out wrapping a null
		// pointer.
		this.pPtr = (NativeLayouts.NativeSlate*)Module1.NewHolder(p);
	}

	private unsafe NativeLayouts.NativeSlate* pPtr;

	public unsafe void reset()
	{
		// Passes the holder to Module1.agpp.
		Module1.agpp(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			amqp();
			return;
		}
		amqo();
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

   private unsafe void amqp()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void amqo()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeSelectionViewModelBase : IViewModelBase, IDisposable
	{
		/// <summary>
		/// Backing delegate for PropertyChanged in the selection-method base, kept the same way as
		/// in the operation base.
		/// </summary>
		private PropertyChangedEventHandler m_PropertyChangedHandler;

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// The lock on this instance serialises add and remove, so no handler is lost when two
			// threads subscribe at once.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			// The local copy keeps the call valid even if the last handler is removed
			// concurrently.
			PropertyChangedEventHandler propertyChangedEventHandler = m_PropertyChangedHandler;
			propertyChangedEventHandler?.Invoke(value0, value1);
		}

		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
		{
			EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChangedHandler;
			eventHandler?.Invoke(value0, value1);
		}

		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Wraps the caller's selection-method pointer in NativeModelHandle8 and starts the model
		/// observer around null; both are disposed at the end of Dispose(true).
		/// </summary>
		public unsafe NativeSelectionViewModelBase(ISolidsFindHolesManager.IEditableSelectionMethod* pNativeModel)
		{
			m_spNativeModel = new NativeModelHandle8(pNativeModel);
			m_spModelObserver = new SelectionModelObserver(null);
		}

		protected readonly NativeModelHandle8 m_spNativeModel;

		protected unsafe IObservableModelProxy* m_pModelProxy;

		protected bool m_InPropertyDestroyer;

		private readonly SelectionModelObserver m_spModelObserver;

		private bool m_IsDisposed;

		/// <summary>
		/// Cleanup callbacks run once by amqs during Dispose(true).
		/// </summary>
		private Action m_PropertyDestroyer;

		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		public bool IsInvalid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		[Browsable(false)]
		public unsafe ISolidsFindHolesManager.IEditableSelectionMethod* RawNativeModel
		{
			get
			{
				// Reads through GetSelectionMethodPointer on every access; KeepAlive holds this
				// instance until the read completes.
				ISolidsFindHolesManager.IEditableSelectionMethod* result = m_spNativeModel.GetSelectionMethodPointer();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Skips a delegate equal to one already registered, so each destroyer runs at most
			// once per Dispose.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), (object)destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, (Delegate)destroyer);
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Order is destroyers, then the model observer, then the native model, each step in a
			// finally so later steps still run after a throw.
			if (disposing)
			{
				try
				{
					amqs();
				}
				finally
				{
					try
					{
						((global::System.IDisposable)m_spModelObserver).Dispose();
					}
					finally
					{
						((global::System.IDisposable)m_spNativeModel).Dispose();
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		private void amqs()
		{
			// Runs each registered property destroyer once.
			System.Action destroyer = this.m_PropertyDestroyer;
			// Clears the field before the call, so a repeated Dispose invokes nothing; a throwing
			// destroyer stops the later ones.
			this.m_PropertyDestroyer = null;
			destroyer?.Invoke();
		}
	}
}

public sealed partial class SelectionValuesObserver : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe SelectionValuesObserver(void* p)
	{
		// SelectionMethodEditableValue passes null for both of its observers.
		this.pPtr = (NativeLayouts.NativeWharf*)Module1.NewHolder(p);
	}

	private unsafe NativeLayouts.NativeWharf* pPtr;

	[SpecialName]
	public unsafe ManagedUI.Interop.NativeSelectionValueEntry* op_MemberSelection()
	{
		// Returns the first 8 bytes of the holder as the entry pointer; the holder must not have
		// been freed yet.
		long result = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ManagedUI.Interop.NativeSelectionValueEntry*)result;
	}

	public unsafe void reset()
	{
		// SelectionMethodEditableValue calls this right after passing the current entry to
		// Module1.agnw.
		Module1.agpu(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The disposing flag only picks the helper; both free the holder through FreeHolder by
		// ref.
		if (disposing)
		{
			amqv();
			return;
		}
		amqu();
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

   private unsafe void amqv()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void amqu()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}

namespace ManagedUI.Interop
{
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class SelectionMethodEditableValue : NativeSelectionViewModelBase, IDisposable
	{
		/// <summary>
		/// After the base sets up the native handle, both value observers are created around a null
		/// pointer.
		/// </summary>
		protected unsafe SelectionMethodEditableValue(ISolidsFindHolesManager.IEditableSelectionMethod* pNativeModel)
			: base(pNativeModel)
		{
			m_spStandardValuesObserver = new SelectionValuesObserver(null);
			m_spRecentValuesObserver = new SelectionValuesObserver(null);
		}

		/// <summary>
		/// Subclass hooks that map one native selection value into or out of a managed collection.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(ObservableCollection<SelectionMethod> collection, NativeLayouts.NativeSelectionValue* spValue);

		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<SelectionMethod> collection, NativeLayouts.NativeSelectionValue* spValue);

		private bool m_IsDisposed;

		private unsafe void ReleaseValueObservers()
		{
			// Returns at once on a repeated call. Otherwise it hands each observer's entry to
			// Module1.agnw and resets it, standard before recent.
			if (m_IsDisposed) return;
			Module1.agnw(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			Module1.agnw(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private readonly SelectionValuesObserver m_spStandardValuesObserver;

		private readonly SelectionValuesObserver m_spRecentValuesObserver;

		private ICommand m_EnterKeyCommand;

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
			// Clears the command before notifying, so handlers see null, then disposes the old
			// command if it supports IDisposable.
			m_InPropertyDestroyer = true;
			ICommand enterKeyCommand = m_EnterKeyCommand;
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			if (enterKeyCommand is global::System.IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		private ICommand m_DeleteCommand;

		[DisplayName("DeleteCommand")]
		[Category("EditableValue")]
		public ICommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand;
			}
		}

		private SelectionMethod m_Value;

		/// <summary>
		/// No notification on set; callers must raise PropertyChanged("Value") themselves if
		/// bindings need to refresh.
		/// </summary>
		[Category("EditableValue")]
		public virtual SelectionMethod Value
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
		public bool IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool HasValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		private ObservableCollection<SelectionMethod> m_StandardValues;

		/// <summary>
		/// Replacing the collection raises nothing; the hooks act on whatever collection they
		/// receive.
		/// </summary>
		[Category("EditableValue")]
		public ObservableCollection<SelectionMethod> StandardValues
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
		public bool UseRecentValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		[Category("EditableValue")]
		public bool CanRemoveRecentValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		private ObservableCollection<SelectionMethod> m_RecentValues;

		[Category("EditableValue")]
		public ObservableCollection<SelectionMethod> RecentValues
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

		protected virtual string DebuggerDisplay
		{
			get
			{
				// Shows the name of Value in braces, for example {X}; Value is virtual, so an
				// override decides what appears.
				string text = ((Enum)(object)Value).ToString();
				string result = "{" + text + "}";
				GC.KeepAlive(this);
				return result;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The return inside try still runs the finally chain: release observers, base
			// teardown, then dispose the recent and standard holders.
			if (disposing)
			{
				try
				{
					ReleaseValueObservers();
					return;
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
							((global::System.IDisposable)m_spRecentValuesObserver).Dispose();
						}
						finally
						{
							((global::System.IDisposable)m_spStandardValuesObserver).Dispose();
						}
					}
				}
			}
			// Runs only when disposing is false and forwards to base.Dispose(false), which
			// releases nothing in the base.
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
