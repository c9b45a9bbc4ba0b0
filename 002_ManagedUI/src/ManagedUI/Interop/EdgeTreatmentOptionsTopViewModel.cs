/*
 * Supplies a native-backed view model base, three small holders around native pointers, and the
 * abstract editor base for the editable option choice. NativeBackedViewModel2 keeps an
 * EdgeTreatmentOptionsPointer and a ModelObserverPointer, raises PropertyChanged and
 * ErrorsChanged, and collects property destroyers that subclasses register in their constructors.
 * Dispose(true) runs those destroyers first, then releases the observer holder and then the model
 * holder. Each pointer holder gets a native holder from Module1.NewHolder, reads the wrapped
 * pointer back from its first slot, and passes the holder to Module1.FreeHolder on disposal.
 * OptionEditorBase adds two ValuesObserverPointer holders for standard and recent values, detaches
 * them before calling the base teardown, and leaves subclasses to turn native value items into
 * OptionMethod entries.
 */
using System;
using System.Diagnostics;
namespace ManagedUI.Interop { 
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public partial class NativeBackedViewModel2 : IViewModelBase, System.IDisposable
	{
		public static global::System.String IsInvalidPropertyName;
		public static global::System.String ErrorSeverity;
		public static global::System.String WarningSeverity;
		public static global::System.String InformationSeverity;
		/// <summary>
		/// Add and remove lock on this instance, so concurrent subscriptions cannot overwrite one
		/// another. Combine with a null field just yields the new handler, and Remove drops the
		/// last matching entry, so a handler added twice needs two removals.
		/// </summary>
		public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				InternalPropertyChanged = ((global::System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(InternalPropertyChanged, value)));
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				InternalPropertyChanged = ((global::System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(InternalPropertyChanged, value)));
				GC.KeepAlive(this);
			}
		}
		private global::System.ComponentModel.PropertyChangedEventHandler InternalPropertyChanged;
		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(global::System.Object value0, global::System.ComponentModel.PropertyChangedEventArgs value1)
		{
			// The handler list is copied to a local before the null check, so a removal on another
			// thread cannot leave a null to invoke. Handlers run in subscription order, and an
			// exception from one stops the rest.
			global::System.ComponentModel.PropertyChangedEventHandler invocationList = InternalPropertyChanged;
			if (invocationList != null)
			{
				invocationList(value0, value1);
			}
		}
		/// <summary>
		/// Destroyers call this after clearing their field, so handlers receive this object as
		/// sender and find the property already null.
		/// </summary>
		public virtual void RaisePropertyChanged(global::System.String propertyName)
		{
			raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		/// <summary>
		/// Uses the same synchronized add and remove pattern as PropertyChanged, for the validation
		/// notifications sent through RaiseErrorsChanged.
		/// </summary>
		public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				InternalErrorsChanged = ((global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Combine(InternalErrorsChanged, value)));
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				InternalErrorsChanged = ((global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Remove(InternalErrorsChanged, value)));
				GC.KeepAlive(this);
			}
		}
		private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> InternalErrorsChanged;
		[System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_ErrorsChanged(global::System.Object value0, global::System.ComponentModel.DataErrorsChangedEventArgs value1)
		{
			global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> invocationList = InternalErrorsChanged;
			if (invocationList != null)
			{
				invocationList(value0, value1);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public unsafe global::IEdgeTreatmentOptions* RawNativeModel
		{
			get
			{
				// The pointer is read through the holder on every access and never cached here;
				// Browsable(false) keeps the raw pointer out of property grids.
				global::IEdgeTreatmentOptions* rawNativeModel = m_spNativeModel.@get();
				GC.KeepAlive(this);
				return rawNativeModel;
			}
		}
		protected void RegisterPropertyDestroyer(System.Action destroyer)
		{
			// Adds the destroyer only when no equal delegate is already in the list. Delegate
			// equality compares target and method, so registering A, B, then A again leaves the
			// list as A, B, and they run in that order.
			if ((m_PropertyDestroyer == null) || System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = ((System.Action)(System.Delegate.Combine(m_PropertyDestroyer, destroyer)));
			}
			GC.KeepAlive(this);
		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
		{
			// With A_0 true, destroyers run first, then the observer holder and the model holder
			// are released. Each release sits in a finally of the step before, so a throw from an
			// earlier step still lets the later ones run. With false, nothing is released here.
			if (System.Convert.ToBoolean(A_0))
			{
				try
				{
					DestroyProperties();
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
		/// <summary>
		/// Owns the holder for the native model. Being readonly, the holder object is never
		/// replaced after construction, only disposed.
		/// </summary>
		protected readonly global::EdgeTreatmentOptionsPointer m_spNativeModel;
		protected unsafe global::IObservableModelProxy* m_pModelProxy;
		/// <summary>
		/// Built over a null pointer in the constructor and released between the destroyers and the
		/// model holder.
		/// </summary>
		private readonly global::ModelObserverPointer m_spModelObserver;
		private void InitializeProperties()
		{
		}
		/// <summary>
		/// Runs the full managed teardown and then tells the garbage collector that no finalizer
		/// call is needed for this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		public void RaiseErrorsChanged(global::System.String propertyName)
		{
			raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
		}
		/// <summary>
		/// Set to true by each property destroyer before it clears its field; protected so
		/// subclasses can read it.
		/// </summary>
		protected bool m_InPropertyDestroyer;
		private bool m_IsDisposed;
		/// <summary>
		/// All registered destroyers as one multicast delegate, or null when none are registered or
		/// after DestroyProperties has taken them.
		/// </summary>
		private System.Action m_PropertyDestroyer;

		/// <summary>
		/// The model holder wraps the given pointer, while the observer holder starts over null.
		/// </summary>
		public unsafe NativeBackedViewModel2(global::IEdgeTreatmentOptions* pNativeModel)
		{
			m_spNativeModel = new global::EdgeTreatmentOptionsPointer(pNativeModel);
			m_spModelObserver = new global::ModelObserverPointer(null);
		}

		private void DestroyProperties()
		{
			// Runs each registered property destroyer once.
			System.Action destroyer = this.m_PropertyDestroyer;
			// Clearing the field before invoking means a second Dispose(true), or a destroyer that
			// disposes again, finds null and runs nothing.
			this.m_PropertyDestroyer = null;
			destroyer?.Invoke();
		}
	}
}
public sealed partial class EdgeTreatmentOptionsPointer : System.IDisposable
	{
		/// <summary>
		/// Allocates the holder and stores the pointer it wraps in its first slot.
		/// </summary>
		public unsafe EdgeTreatmentOptionsPointer(void* p)
		{
			// Only the holder's address is kept; the wrapped pointer is read back from it on each
			// access.
			this.pPtr = (NativeLayouts.SharedOptionsPointer*)Module1.NewHolder(p);
		}

		private unsafe global::NativeLayouts.SharedOptionsPointer* pPtr;

		public unsafe global::IEdgeTreatmentOptions* @get()
		{
			// Reinterprets the holder as a pointer to a pointer and loads its first slot;
			// op_MemberSelection uses the same read.
			global::IEdgeTreatmentOptions* returnValue = *(global::IEdgeTreatmentOptions**)pPtr;
			GC.KeepAlive(this);
			
			return returnValue;
		}

		#region Support C++ Pointer Constructs
	// C++ operators
		[System.Runtime.CompilerServices.SpecialName]
		public unsafe global::IEdgeTreatmentOptions* op_MemberSelection()
		{
			// Mirrors the C++ arrow operator and returns exactly what get returns.
			global::IEdgeTreatmentOptions* returnValue = *(global::IEdgeTreatmentOptions**)pPtr;
			GC.KeepAlive(this);
			
			return returnValue;
		}

		public unsafe void reset()
		{
			// Passes the holder, not the wrapped pointer, to the module's reset routine.
			global::Module1.ResetEdgeTreatmentOptionsPointer(pPtr);
			GC.KeepAlive(this);
		}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
	{
		// Both branches end in FreeHolder with the field passed by ref, so that call can update
		// pPtr itself.
		if (System.Convert.ToBoolean(A_0))
		{
			DestroyPointer();
		}
		else
		{
			FinalizePointer();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
	#endregion

		private unsafe void DestroyPointer()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}

		private unsafe void FinalizePointer()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}
	}
public sealed partial class ModelObserverPointer : System.IDisposable
	{
		/// <summary>
		/// Allocates the holder and stores the pointer it wraps in its first slot.
		/// </summary>
		public unsafe ModelObserverPointer(void* p)
		{
			// Uses the same holder scheme as EdgeTreatmentOptionsPointer, but offers no accessor
			// for the wrapped pointer; it can only be reset or freed.
			this.pPtr = (NativeLayouts.NativeMullion*)Module1.NewHolder(p);
		}

		private unsafe global::NativeLayouts.NativeMullion* pPtr;

		#region Support C++ Pointer Constructs
		public unsafe void reset()
		{
			global::Module1.ResetModelObserverPointer(pPtr);
			GC.KeepAlive(this);
		}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
	{
		if (System.Convert.ToBoolean(A_0))
		{
			DestroyPointer();
		}
		else
		{
			FinalizePointer();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
	#endregion

		private unsafe void DestroyPointer()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}

		private unsafe void FinalizePointer()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}
	}
public sealed partial class ValuesObserverPointer : System.IDisposable
	{
		/// <summary>
		/// Allocates the holder and stores the pointer it wraps in its first slot.
		/// </summary>
		public unsafe ValuesObserverPointer(void* p)
		{
			// Uses the same holder scheme; op_MemberSelection exposes the wrapped pointer as a
			// ValueSetObserver, which OptionEditorBase hands to DetachValuesObserver.
			this.pPtr = (NativeLayouts.NativeQuorum*)Module1.NewHolder(p);
		}

		private unsafe global::NativeLayouts.NativeQuorum* pPtr;

		#region Support C++ Pointer Constructs
	// C++ operators
		[System.Runtime.CompilerServices.SpecialName]
		public unsafe global::ManagedUI.Interop.ValueSetObserver* op_MemberSelection()
		{
			global::ManagedUI.Interop.ValueSetObserver* returnValue = *(global::ManagedUI.Interop.ValueSetObserver**)pPtr;
			GC.KeepAlive(this);
			
			return returnValue;
		}

		public unsafe void reset()
		{
			global::Module1.ResetValuesObserverPointer(pPtr);
			GC.KeepAlive(this);
		}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
	{
		if (System.Convert.ToBoolean(A_0))
		{
			DestroyPointer();
		}
		else
		{
			FinalizePointer();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
	#endregion

		private unsafe void DestroyPointer()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}

		private unsafe void FinalizePointer()
		{
			// Frees the native holder once.
			global::Module1.FreeHolder(ref this.pPtr);
		}
	}
namespace ManagedUI.Interop {
	[System.Diagnostics.DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class OptionEditorBase : EditableOptionMethodViewModel2, System.IDisposable
	{
		protected unsafe OptionEditorBase(global::IEdgeTreatmentOptions.IEditableOptionMethod* pNativeModel)
			: base(pNativeModel)
		{
			// Both value observer holders start over null pointers.
			m_spStandardValuesObserver = new global::ValuesObserverPointer(null);
			m_spRecentValuesObserver = new global::ValuesObserverPointer(null);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
		{
			// Under A_0 true, the order is: detach both value observers, run the base teardown,
			// then free the recent holder and then the standard one. Each step sits in a finally
			// of the one before, so a failing step does not skip the rest. A_0 false only forwards
			// to the base and leaves both holders alone.
			if (System.Convert.ToBoolean(A_0))
			{
				try
				{
					DisposeRawNativeModel();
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
			else
			{
				base.Dispose(false);
			}
		}
		/// <summary>
		/// Subclasses decode one native value item into an OptionMethod and add it to, or remove it
		/// from, the given collection. This base makes no assumption about the item layout.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::JalnoNor.ViewModels.EdgeTreatmentOptionsViewModel.OptionMethod> collection, global::NativeLayouts.SharedValuePointer* spValue);

		protected abstract unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<global::JalnoNor.ViewModels.EdgeTreatmentOptionsViewModel.OptionMethod> collection, global::NativeLayouts.SharedValuePointer* spValue);

		private unsafe void DisposeRawNativeModel()
		{
			// The flag makes a second disposal return before touching the holders, so each
			// observer is detached once.
			if (m_IsDisposed)
			{
				return;
			}
			// The observer pointer is read from its holder and detached before that holder is
			// reset.
			global::Module1.DetachValuesObserver(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			global::Module1.DetachValuesObserver(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
			return;
		}

		private void InitializeProperties()
		{
		}

		#region DebuggerDisplay

		protected virtual string DebuggerDisplay
		{
			get
			{
				string str1 = "}";
				// Value is virtual, so a subclass override is what gets shown; for Value Fillet
				// the text is "{Fillet}". The nq in the attribute stops the debugger adding quotes
				// around it.
				string text2 = (Value).ToString();

				string text1 = "{" + text2 + str1;
				
				GC.KeepAlive(this);
				return text1;
			}
		}

		#endregion

		#region EnterKeyCommand
		[System.ComponentModel.Category("EditableValue")]
        [System.ComponentModel.DisplayName("EnterKeyCommand")]
		public System.Windows.Input.ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
		}
		private System.Windows.Input.ICommand m_EnterKeyCommand;
		/// <summary>
		/// Clears the field and notifies before disposing the old command, and disposes it only if
		/// it implements IDisposable. KeepAlive in finally holds this object until that call
		/// returns, even if it throws.
		/// </summary>
		private void DestroyEnterKeyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand backupPtr = m_EnterKeyCommand;
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			System.IDisposable disposable = backupPtr as System.IDisposable;
			try {
				if (disposable != null) {
					disposable.Dispose();
				}
			}
			finally {
				GC.KeepAlive(this);
			}
		}
		#endregion
		#region DeleteCommand
        [System.ComponentModel.DisplayName("DeleteCommand")]
		[System.ComponentModel.Category("EditableValue")]
		public System.Windows.Input.ICommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand;
			}
		}
		private System.Windows.Input.ICommand m_DeleteCommand;
		#endregion

		#region Value
        /// <summary>
        /// A stored value with no change notification. OptionEditor overrides it with its own
        /// storage, so for that class reads and writes bypass m_Value.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
		public virtual global::JalnoNor.ViewModels.EdgeTreatmentOptionsViewModel.OptionMethod Value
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
		private global::JalnoNor.ViewModels.EdgeTreatmentOptionsViewModel.OptionMethod m_Value;
		#endregion

		#region IsEnabled
        /// <summary>
        /// This and the flags below are auto-properties; U1 describes the bool as one byte wherever
        /// the accessors cross into native code. Setting any of them raises no PropertyChanged.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
		public bool IsEnabled
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		#endregion
		#region IsReadOnly
        [System.ComponentModel.Category("EditableValue")]
		public bool IsReadOnly
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		#endregion
		#region IsHardLocked
        [System.ComponentModel.Category("EditableValue")]
		public bool IsHardLocked
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		#endregion
		#region IsSoftLocked
        [System.ComponentModel.Category("EditableValue")]
		public bool IsSoftLocked
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		#endregion
		#region HasSyntaxError
        [System.ComponentModel.Category("EditableValue")]
		public bool HasSyntaxError
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		#endregion
		#region HasValue
        [System.ComponentModel.Category("EditableValue")]
		public bool HasValue
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		#endregion

		#region StandardValues
        /// <summary>
        /// Replacing the collection raises no notification; edits inside it notify through
        /// ObservableCollection's own events.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
		public System.Collections.ObjectModel.ObservableCollection<global::JalnoNor.ViewModels.EdgeTreatmentOptionsViewModel.OptionMethod> StandardValues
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
		private System.Collections.ObjectModel.ObservableCollection<global::JalnoNor.ViewModels.EdgeTreatmentOptionsViewModel.OptionMethod> m_StandardValues;
		/// <summary>
		/// Detached and reset in DisposeRawNativeModel, then freed last in Dispose.
		/// </summary>
		private readonly global::ValuesObserverPointer m_spStandardValuesObserver;
		#endregion
		#region UseRecentValues
        [System.ComponentModel.Category("EditableValue")]
		public bool UseRecentValues
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		#endregion
		#region CanRemoveRecentValues
        [System.ComponentModel.Category("EditableValue")]
		public bool CanRemoveRecentValues
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set;
		}
		#endregion

		#region RecentValues
        [System.ComponentModel.Category("EditableValue")]
		public System.Collections.ObjectModel.ObservableCollection<global::JalnoNor.ViewModels.EdgeTreatmentOptionsViewModel.OptionMethod> RecentValues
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
		private System.Collections.ObjectModel.ObservableCollection<global::JalnoNor.ViewModels.EdgeTreatmentOptionsViewModel.OptionMethod> m_RecentValues;
		/// <summary>
		/// Detached after the standard holder, but freed before it.
		/// </summary>
		private readonly global::ValuesObserverPointer m_spRecentValuesObserver;
		#endregion

		/// <summary>
		/// Private to this class; the flag of the same name in OptionEditor is a separate field.
		/// </summary>
		private bool m_IsDisposed;
	}
}
