/*
 * Exposes native hole-preset collections and hole sub-type models to data binding as observable,
 * disposable view models. Each native object is held by a small sealed handle class with a native
 * storage pointer. In each handle, GetModel or op_MemberSelection reads a pointer from the first
 * field of that storage, reset passes the storage to a Module1 routine, and Dispose frees it
 * through Module1.FreeHolder. The view-model classes own these handles and release them in a fixed
 * order in Dispose(true), using nested try/finally blocks so that later steps still run when an
 * earlier one throws. Editable values turn native integer items into SubTypeEnum members for the
 * standard-value and recent-value collections.
 */
using ManagedUI.Interop;
using JalnoNor.ViewModels;
using NativeLayouts;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
	/// <summary>A collection class template to expose an ISolidsHolePresetCollection.</summary>
	[DefaultMember("Item")]
	public partial class SolidsHolePresetCollectionBase : ReadOnlyObservableCollection<SolidsHolePresetViewModel>, IDisposable
	{
		/// <summary>
		/// Wraps the native collection; its items come from the native side as they are added.
		/// </summary>
		unsafe public SolidsHolePresetCollectionBase(NativeRecord35* input)
			: this(input, null, 0)
		{
		}

		/// <summary>
		/// Gives the read-only base a fresh ObservableCollection; ObservableItems later casts
		/// base.Items back to that type to reach Add and Remove. The third argument is never read.
		/// A null wrapping, as the one-argument constructor passes, leaves m_ProxyWrapping null.
		/// </summary>
		unsafe public SolidsHolePresetCollectionBase(NativeRecord35* input, ProxyWrapping wrapping, int unused)
			: base(new System.Collections.ObjectModel.ObservableCollection<SolidsHolePresetViewModel>())
		{
			m_ProxyWrapping = wrapping;
			// The input pointer is reinterpreted as NativeBlockA* for the wrapping reference; it
			// is not checked for null here.
			m_spWrapping = new NativeWrappingReference((NativeLayouts.NativeBlockA*)input);
			// The watcher starts with a null target, and OnCollectionChanged forwards events only
			// while GetTarget returns non-null.
			m_spCollectionObserver = new NativeCollectionWatcher(null);
		}

		/// <summary>
		/// With disposing true, the items, the collection watcher and the wrapping reference are
		/// released in that order. Each step sits in the finally of the one before, so a throw from
		/// one still lets the next run, and the exception surfaces afterwards. With disposing false
		/// only ReleaseUnmanagedResources runs, and it has an empty body.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyObservableItems();
				}
				finally
				{
					try
					{
						m_spCollectionObserver.Dispose();
					}
					finally
					{
						try
						{
							m_spWrapping.Dispose();
						}
						finally
						{
						}
					}
				}
				return;
			}
			ReleaseUnmanagedResources();
		}

		/// <summary>
		/// GC.KeepAlive keeps this object reachable until disposal and SuppressFinalize have both
		/// returned.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Turns a native observable proxy into a view model; it is held in m_ProxyWrapping and
		/// cleared when the items are destroyed.
		/// </summary>
		public unsafe delegate SolidsHolePresetViewModel ProxyWrapping(IObservableModelProxy* proxy);

		/// <summary>
		/// Guards the single ReleaseUnmanagedResources call in DestroyObservableItems, so a second
		/// pass skips it.
		/// </summary>
		private bool m_IsDisposed;

		private readonly NativeWrappingReference m_spWrapping;

		/// <summary>
		/// Native links are dropped before the managed items are disposed: the wrapping reference
		/// is reset, the wrapping delegate cleared, the watcher's target pointer passed to
		/// Module1.xip, and the watcher reset.
		/// </summary>
		private unsafe void DestroyObservableItems()
		{
			m_spWrapping.reset();
			m_ProxyWrapping = null;
			Module1.xip(m_spCollectionObserver.op_MemberSelection());
			m_spCollectionObserver.reset();
			// Each non-null item is disposed, but the items stay in the list. The finally below
			// disposes the enumerator even if an item's Dispose throws.
			IEnumerator<SolidsHolePresetViewModel> enumerator = ObservableItems.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					SolidsHolePresetViewModel current = enumerator.Current;
					SolidsHolePresetViewModel solidsHolePresetViewModel = current;
					if (current != null)
					{
						((IDisposable)solidsHolePresetViewModel).Dispose();
					}
				}
			}
			finally
			{
				if (enumerator != null)
				{
					enumerator.Dispose();
				}
			}
			if (!m_IsDisposed)
			{
				ReleaseUnmanagedResources();
				m_IsDisposed = true;
			}
		}

		private void ReleaseUnmanagedResources()
		{
		}

		/// <summary>
		/// When the watcher reports no target, the base handler is skipped, so CollectionChanged
		/// subscribers receive nothing for that change.
		/// </summary>
		protected override unsafe void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
		{
			if (m_spCollectionObserver.GetTarget() != null)
			{
				base.OnCollectionChanged(args);
			}
		}

		private ProxyWrapping m_ProxyWrapping;

		private readonly NativeCollectionWatcher m_spCollectionObserver;

		/// <summary>Gets the items in the collection as an ObservableCollection so that you can call methods such as Add, Remove, etc when the underlying collection is writable</summary>
		protected ObservableCollection<SolidsHolePresetViewModel> ObservableItems
		{
			get
			{
				// The cast holds because the constructor always hands the base an
				// ObservableCollection of this element type.
				return (ObservableCollection<SolidsHolePresetViewModel>)base.Items;
			}
		}
	}
}

namespace JalnoNor.ViewModels
{
	/// <summary>Creates a collection class for accessing an ISolidsHolePresetCollection.  A default proxy will be found and used, otherwise a wrapping method will be needed.</summary>
	[DefaultMember("Item")]
	public class SolidsHolePresetViewModelCollection : ManagedUI.Interop.SolidsHolePresetCollectionBase
	{
		/// <summary>
		/// Reinterprets the typed native collection as NativeRecord35* and passes the wrapping
		/// delegate on; the trailing 0 fills the unread parameter.
		/// </summary>
		public unsafe SolidsHolePresetViewModelCollection(ISolidsHolePresetCollection* input, ManagedUI.Interop.SolidsHolePresetCollectionBase.ProxyWrapping wrapping) : base((NativeRecord35*)input, wrapping, 0)
		{
		}

		/// <summary>
		/// The base stores null as the wrapping delegate for this overload.
		/// </summary>
		public unsafe SolidsHolePresetViewModelCollection(ISolidsHolePresetCollection* input) : base((NativeRecord35*)input)
		{
		}
	}
}

public sealed partial class NativeModelHandle11 : IDisposable
{
	/// <summary>
	/// Reads the model pointer stored in the first pointer-sized field of the native storage, so
	/// pPtr must point at live storage. KeepAlive keeps this handle reachable until the read is
	/// done, so its finalizer cannot free the storage mid-read.
	/// </summary>
	public unsafe ISolidsHoleLibrarySubType* GetModel()
	{
		ISolidsHoleLibrarySubType* result = *(ISolidsHoleLibrarySubType**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Performs the same read as GetModel.
	/// </summary>
	[SpecialName]
	public unsafe ISolidsHoleLibrarySubType* op_MemberSelection()
	{
		ISolidsHoleLibrarySubType* result = *(ISolidsHoleLibrarySubType**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Passes the storage pointer to Module1.xpa, keeping this handle alive until that call
	/// returns.
	/// </summary>
	public unsafe void reset()
	{
		Module1.xpa(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Both branches free the same storage through FreeHolder, so explicit disposal and
	/// finalization take matching paths.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
			return;
		}
		FinalizeNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Native storage whose first field holds the ISolidsHoleLibrarySubType pointer read by
	/// GetModel.
	/// </summary>
	private unsafe NativeModelStorage* pPtr;

   private unsafe void DestroyNative()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void FinalizeNative()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}

public sealed partial class ModelObserverHandle20 : IDisposable
{
	/// <summary>
	/// Passes the observer storage to Module1.xms, keeping the handle alive until that call
	/// returns.
	/// </summary>
	public unsafe void reset()
	{
		Module1.xms(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// As in the other handles, disposing and finalizing both reach FreeHolder with this handle's
	/// pointer.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
			return;
		}
		FinalizeNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe NativeLedgerstone* pPtr;

   private unsafe void DestroyNative()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void FinalizeNative()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class SubTypeViewModelBase : IViewModelBase, IDisposable
	{
		/// <summary>
		/// Releases properties first, then the model observer, then the native model, each in the
		/// finally of the previous step. With disposing false nothing is released here.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyProperties();
				}
				finally
				{
					try
					{
						m_spModelObserver.Dispose();
					}
					finally
					{
						try
						{
							m_spNativeModel.Dispose();
						}
						finally
						{
						}
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// These statics have no initializer in this class, so they read null until something
		/// assigns them.
		/// </summary>
		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		/// <summary>
		/// Backing delegate for PropertyChanged. The synchronized add and remove accessors lock
		/// this instance, so concurrent subscribe and unsubscribe calls cannot drop a handler.
		/// </summary>
		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		protected readonly NativeModelHandle11 m_spNativeModel;

		protected unsafe IObservableModelProxy* m_pModelProxy;

		/// <summary>
		/// Set by the property destroyers in derived classes just before they clear a property.
		/// </summary>
		protected bool m_InPropertyDestroyer;

		private readonly ModelObserverHandle20 m_spModelObserver;

		private bool m_IsDisposed;

		/// <summary>
		/// Multicast list of property destroyers. RegisterPropertyDestroyer keeps each distinct
		/// delegate at most once, and DestroyProperties runs and clears the list.
		/// </summary>
		private Action m_PropertyDestroyer;

		private void ReleaseUnmanagedResources()
		{
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			// The delegate is copied to a local first, so a handler removed on another thread
			// between the null check and the call cannot leave the call on null.
			PropertyChangedEventHandler propertyChanged = m_PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(value0, value1);
			}
		}

		/// <summary>Raises PropertyChanged</summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			// Always passes this instance as the sender.
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
		{
			EventHandler<DataErrorsChangedEventArgs> errorsChanged = m_ErrorsChanged;
			if (errorsChanged != null)
			{
				errorsChanged(value0, value1);
			}
		}

		/// <summary>Raises ErrorsChanged</summary>
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <remarks>
		///   | Gets the raw native wrapped model for accessing the native backbone (advanced) </remarks>
		[Browsable(false)]
		public unsafe ISolidsHoleLibrarySubType* RawNativeModel
		{
			// Delegates to the handle's GetModel, which reads the first field of the native
			// storage.
			get
			{
				ISolidsHoleLibrarySubType* result = m_spNativeModel.GetModel();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Adds the destroyer only if it is not already in the invocation list. LastIndexOf
			// compares with Equals, and delegates are equal when they share target and method.
			// Registering the same bound method twice therefore leaves one entry, which runs once
			// at disposal.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		private void DestroyProperties()
		{
			// Runs each registered property destroyer once.
			System.Action destroyer = this.m_PropertyDestroyer;
			// The field is cleared before the list is invoked, so a second DestroyProperties call,
			// or one triggered by a destroyer, finds null and runs nothing.
			this.m_PropertyDestroyer = null;
			// If one destroyer throws, the destroyers after it in the list do not run.
			destroyer?.Invoke();
		}
	}
}

public sealed partial class EditableSubTypeEnumHandle : IDisposable
{
	public unsafe ISolidsHoleLibrarySubType.IEditableSubTypeEnum* GetModel()
	{
		// Reads the editable enum model pointer from the first field of the native storage; pPtr
		// must point at live storage.
		ISolidsHoleLibrarySubType.IEditableSubTypeEnum* result = *(ISolidsHoleLibrarySubType.IEditableSubTypeEnum**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe ISolidsHoleLibrarySubType.IEditableSubTypeEnum* op_MemberSelection()
	{
		ISolidsHoleLibrarySubType.IEditableSubTypeEnum* result = *(ISolidsHoleLibrarySubType.IEditableSubTypeEnum**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		// Passes the storage pointer to Module1.xox, keeping this handle alive until the call
		// returns.
		Module1.xox(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
			return;
		}
		FinalizeNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe NativeCursorA* pPtr;

   private unsafe void DestroyNative()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void FinalizeNative()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}

public sealed partial class SubTypeObserverHandle : IDisposable
{
	public unsafe void reset()
	{
		// Passes the observer storage to Module1.xmu.
		Module1.xmu(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
			return;
		}
		FinalizeNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe NativeJetty* pPtr;

   private unsafe void DestroyNative()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void FinalizeNative()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}

namespace ManagedUI.Interop
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class EditableSubTypeViewModelBase : IViewModelBase, IDisposable
	{
		/// <summary>
		/// Uses the same release order as SubTypeViewModelBase: properties, then the
		/// SubTypeObserverHandle, then the EditableSubTypeEnumHandle, each guarded by a finally.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyProperties();
				}
				finally
				{
					try
					{
						m_spModelObserver.Dispose();
					}
					finally
					{
						try
						{
							m_spNativeModel.Dispose();
						}
						finally
						{
						}
					}
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		public static string IsInvalidPropertyName;

		public static string ErrorSeverity;

		public static string WarningSeverity;

		public static string InformationSeverity;

		private PropertyChangedEventHandler m_PropertyChanged;

		private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

		/// <summary>
		/// Owns the native editable enum model; RawNativeModel reads it and Dispose(true) frees it
		/// last.
		/// </summary>
		protected readonly EditableSubTypeEnumHandle m_spNativeModel;

		protected unsafe IObservableModelProxy* m_pModelProxy;

		protected bool m_InPropertyDestroyer;

		private readonly SubTypeObserverHandle m_spModelObserver;

		private bool m_IsDisposed;

		private Action m_PropertyDestroyer;

		private void ReleaseUnmanagedResources()
		{
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			PropertyChangedEventHandler propertyChanged = m_PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(value0, value1);
			}
		}

		/// <summary>Raises PropertyChanged</summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Get-only auto-property, so only a constructor of this class can assign it; otherwise it
		/// reads false.
		/// </summary>
		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
		{
			EventHandler<DataErrorsChangedEventArgs> errorsChanged = m_ErrorsChanged;
			if (errorsChanged != null)
			{
				errorsChanged(value0, value1);
			}
		}

		/// <summary>Raises ErrorsChanged</summary>
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Also get-only: unless a constructor of this class sets it, it stays false.
		/// </summary>
		public bool IsInvalid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		/// <remarks>
		///   | Gets the raw native wrapped model for accessing the native backbone (advanced) </remarks>
		[Browsable(false)]
		public unsafe ISolidsHoleLibrarySubType.IEditableSubTypeEnum* RawNativeModel
		{
			// Delegates to the handle's GetModel; KeepAlive keeps this view model, and so the
			// handle, reachable until the pointer is read.
			get
			{
				ISolidsHoleLibrarySubType.IEditableSubTypeEnum* result = m_spNativeModel.GetModel();
				GC.KeepAlive(this);
				return result;
			}
		}

		protected void RegisterPropertyDestroyer(Action destroyer)
		{
			// Same duplicate check as in SubTypeViewModelBase: a destroyer already in the list is
			// not added again.
			if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
			{
				m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
			}
			GC.KeepAlive(this);
		}

		private void DestroyProperties()
		{
			// Runs each registered property destroyer once.
			System.Action destroyer = this.m_PropertyDestroyer;
			// Clearing before invoking makes repeated calls do nothing.
			this.m_PropertyDestroyer = null;
			destroyer?.Invoke();
		}
	}
}

public sealed partial class CollectionValueObserverHandle : IDisposable
{
	[SpecialName]
	public unsafe InteropNodeE* op_MemberSelection()
	{
		// Reads the first field of the observer storage as an InteropNodeE pointer;
		// DestroyProperties below passes it to Module1.xjd.
		InteropNodeE* result = *(InteropNodeE**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		// Passes the storage to Module1.xmz.
		Module1.xmz(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
			return;
		}
		FinalizeNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe NativeNook* pPtr;

   private unsafe void DestroyNative()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }

   private unsafe void FinalizeNative()
   {
      // Frees the native holder once.
      global::Module1.FreeHolder(ref this.pPtr);
   }
}

namespace ManagedUI.Interop
{
	/// <summary>
	/// nq makes the debugger show the DebuggerDisplay string without surrounding quotes.
	/// </summary>
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public abstract class EditableValueViewModelBase2 : EditableSubTypeViewModelBase, IDisposable
	{
		/// <summary>
		/// Virtual, so EditableValueViewModel can replace it with its own auto-property; that
		/// override no longer reads or writes m_Value.
		/// </summary>
		[Category("EditableValue")]
		public virtual SolidsHoleLibrarySubTypeViewModel.SubTypeEnum Value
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
		[return: MarshalAs(UnmanagedType.U1)]
		[param: MarshalAs(UnmanagedType.U1)]
		public bool IsEnabled { get; set; }

		[Category("EditableValue")]
		[param: MarshalAs(UnmanagedType.U1)]
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsReadOnly { get; set; }

		[Category("EditableValue")]
		[return: MarshalAs(UnmanagedType.U1)]
		[param: MarshalAs(UnmanagedType.U1)]
		public bool IsHardLocked { get; set; }

		[Category("EditableValue")]
		[param: MarshalAs(UnmanagedType.U1)]
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsSoftLocked { get; set; }

		[Category("EditableValue")]
		[return: MarshalAs(UnmanagedType.U1)]
		[param: MarshalAs(UnmanagedType.U1)]
		public bool HasSyntaxError { get; set; }

		[Category("EditableValue")]
		[param: MarshalAs(UnmanagedType.U1)]
		[return: MarshalAs(UnmanagedType.U1)]
		public bool HasValue { get; set; }

		/// <summary>
		/// Setting replaces the whole collection object rather than its contents, and raises no
		/// PropertyChanged.
		/// </summary>
		[Category("EditableValue")]
		public ObservableCollection<SolidsHoleLibrarySubTypeViewModel.SubTypeEnum> StandardValues
		{
			get
			{
				return StandardValues_SubTypeEnum;
			}
			set
			{
				StandardValues_SubTypeEnum = value;
			}
		}

		[Category("EditableValue")]
		[return: MarshalAs(UnmanagedType.U1)]
		[param: MarshalAs(UnmanagedType.U1)]
		public bool UseRecentValues { get; set; }

		[Category("EditableValue")]
		[return: MarshalAs(UnmanagedType.U1)]
		[param: MarshalAs(UnmanagedType.U1)]
		public bool CanRemoveRecentValues { get; set; }

		[Category("EditableValue")]
		public ObservableCollection<SolidsHoleLibrarySubTypeViewModel.SubTypeEnum> RecentValues
		{
			get
			{
				return RecentValues_SubTypeEnum;
			}
			set
			{
				RecentValues_SubTypeEnum = value;
			}
		}

		protected virtual string DebuggerDisplay
		{
			get
			{
				// For a Value of 1 this yields {DrillSize}. Value is virtual, so a derived
				// override supplies the shown value.
				string result = "{" + Value.ToString() + "}";
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// With disposing true, this class's DestroyProperties handles the two value observers
		/// first. The base then releases its properties, model observer and native model, and
		/// finally the recent-value and standard-value observers are disposed, in that order. With
		/// disposing false the base Dispose(false) still runs, from a finally block.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyProperties();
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
							try
							{
								m_spStandardValuesObserver.Dispose();
							}
							finally
							{
							}
						}
					}
				}
				return;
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
		/// Private to this class; the base and derived classes each keep their own flag of this
		/// name.
		/// </summary>
		private bool m_IsDisposed;

		private ICommand m_EnterKeyCommand;

		private ICommand m_DeleteCommand;

		private SolidsHoleLibrarySubTypeViewModel.SubTypeEnum m_Value;

		private ObservableCollection<SolidsHoleLibrarySubTypeViewModel.SubTypeEnum> StandardValues_SubTypeEnum;

		private ObservableCollection<SolidsHoleLibrarySubTypeViewModel.SubTypeEnum> RecentValues_SubTypeEnum;

		/// <summary>
		/// Each observer's target pointer goes to Module1.xjd during DestroyProperties before the
		/// observer is reset and later disposed.
		/// </summary>
		private readonly CollectionValueObserverHandle m_spStandardValuesObserver;

		private readonly CollectionValueObserverHandle m_spRecentValuesObserver;

		/// <summary>
		/// Turns the native item into a SubTypeEnum and adds it to the given managed collection;
		/// EditableValueViewModel reads the enum from the item's first int.
		/// </summary>
		protected abstract unsafe void AddCollectionValue(ObservableCollection<SolidsHoleLibrarySubTypeViewModel.SubTypeEnum> collection, NativeIteratorRef* spValue);

		protected abstract unsafe void RemoveCollectionValue(ObservableCollection<SolidsHoleLibrarySubTypeViewModel.SubTypeEnum> collection, NativeIteratorRef* spValue);

		/// <summary>
		/// Standard values are handled before recent values. Each observer's pointer goes to
		/// Module1.xjd before its reset, and all of this runs before the base disposes the native
		/// model.
		/// </summary>
		private unsafe void DestroyProperties()
		{
			Module1.xjd(m_spStandardValuesObserver.op_MemberSelection());
			m_spStandardValuesObserver.reset();
			Module1.xjd(m_spRecentValuesObserver.op_MemberSelection());
			m_spRecentValuesObserver.reset();
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void ReleaseUnmanagedResources()
		{
		}

		/// <remarks>| Gets EnterKeyCommand </remarks>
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
			// Marks that a property destroyer is running before the property is cleared.
			m_InPropertyDestroyer = true;
			ICommand enterKeyCommand = m_EnterKeyCommand;
			// The field is cleared before PropertyChanged is raised, so bound listeners read null,
			// and only then is the old command disposed if it implements IDisposable.
			m_EnterKeyCommand = null;
			RaisePropertyChanged("EnterKeyCommand");
			IDisposable disposable = enterKeyCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <remarks>| Gets DeleteCommand </remarks>
		[DisplayName("DeleteCommand")]
		[Category("EditableValue")]
		public ICommand DeleteCommand
		{
			get
			{
				return m_DeleteCommand;
			}
		}
	}

	public class EditableValueViewModel : EditableValueViewModelBase2
	{
		/// <summary>
		/// Sets this class's flag, then hands off to the base in a finally block, so base teardown
		/// runs even if the flag step throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}

		private bool m_IsDisposed;

		private ICommand m_AssignValueCommand;

		/// <summary>
		/// Private and not called from the Dispose shown here, so it only sets this class's own
		/// flag.
		/// </summary>
		private void DestroyProperties()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void ReleaseUnmanagedResources()
		{
		}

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
			// Same order as the EnterKeyCommand destroyer: set the flag, clear the field, notify,
			// then dispose the old command.
			m_InPropertyDestroyer = true;
			ICommand assignValueCommand = m_AssignValueCommand;
			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
			IDisposable disposable = assignValueCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Has its own backing storage, separate from the base's m_Value that the base Value
		/// accessors use.
		/// </summary>
		public override SolidsHoleLibrarySubTypeViewModel.SubTypeEnum Value { get; set; }

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse is case-sensitive here. For example, "DrillLetter" gives DrillLetter (2),
			// and the numeric string "3" gives DrillNumber. An unknown name throws
			// ArgumentException, and null throws ArgumentNullException.
			Value = (SolidsHoleLibrarySubTypeViewModel.SubTypeEnum)Enum.Parse(typeof(SolidsHoleLibrarySubTypeViewModel.SubTypeEnum), value);
			GC.KeepAlive(this);
		}
        /// <summary>
        /// The native item's first int is cast straight to the enum: a 3 adds DrillNumber. An int
        /// outside 0 to 32 is still added as an unnamed value, without an exception.
        /// </summary>
        protected override unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsHoleLibrarySubTypeViewModel.SubTypeEnum> collection, NativeIteratorRef* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Add((SolidsHoleLibrarySubTypeViewModel.SubTypeEnum)(*(int*)spValue));
        }

        /// <summary>
        /// Remove deletes the first equal entry; when none matches it returns false, which is
        /// ignored here.
        /// </summary>
        protected override unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<SolidsHoleLibrarySubTypeViewModel.SubTypeEnum> collection, NativeIteratorRef* spValue)
        {
            // The native value item holds the enumerator as its first field.
            collection.Remove((SolidsHoleLibrarySubTypeViewModel.SubTypeEnum)(*(int*)spValue));
        }
	}
}

namespace JalnoNor.ViewModels
{
	/// <summary>SolidsHoleLibrarySubTypeViewModel holds the properties of SolidsHoleLibrarySubType that might be bound to a user interface</summary>
	public class SolidsHoleLibrarySubTypeViewModel : SubTypeViewModelBase
	{
		/// <summary>
		/// Sets this class's flag, then the base releases properties, model observer and native
		/// model from a finally block.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}

		private bool m_IsDisposed;

		/// <summary>
		/// Holds the editable SubType value; DestroySubTypeProperty clears it and disposes it.
		/// </summary>
		private EditableSubTypeEnumViewModel m_SubType;

		private void DestroyProperties()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void ReleaseUnmanagedResources()
		{
		}

		private void DestroySubTypeProperty()
		{
			// Marks that a property destroyer is running before SubType is cleared.
			m_InPropertyDestroyer = true;
			EditableSubTypeEnumViewModel subType = m_SubType;
			// Cleared before PropertyChanged("SubType") is raised, so listeners read null, and
			// only then is the old view model disposed.
			m_SubType = null;
			RaisePropertyChanged("SubType");
			if (subType != null)
			{
				((IDisposable)subType).Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>Raise a PropertyChanged event for the given property. <para />This is used to refresh the tool user interface, eg: if two properties are interrelated.</summary>
		/// <param name="propertyName">Name of the property that changed</param>
		public override void RaisePropertyChanged(string propertyName)
		{
			// Forwards unchanged, so the sender is this view model.
			base.RaisePropertyChanged(propertyName);
		}

		public class EditableSubTypeEnumViewModel : EditableValueViewModel
		{
			/// <summary>
			/// Flips this class's flag, then lets EditableValueViewModel and its bases perform the
			/// native teardown.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
						if (!m_IsDisposed)
						{
							m_IsDisposed = true;
						}
					}
					finally
					{
						base.Dispose(true);
					}
					return;
				}
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}

			private bool m_IsDisposed;

			private void DestroyProperties()
			{
				if (!m_IsDisposed)
				{
					m_IsDisposed = true;
				}
			}

			private void ReleaseUnmanagedResources()
			{
			}
		}

		/// <summary>
		/// Members take their declaration order as values: General is 0, DrillSize 1,
		/// FastenerClearance 4, Machine 15, Thread_UNC 22, up to Thread_Tr at 32.
		/// AddCollectionValue and RemoveCollectionValue cast native integers by these numbers, so
		/// reordering members changes which member a native value maps to.
		/// </summary>
		public enum SubTypeEnum
		{
			General,
			DrillSize,
			DrillLetter,
			DrillNumber,
			FastenerClearance,
			DowelPin,
			ButtonHead,
			HeavyHexBolt,
			HexBolt,
			HexCapScrew,
			HexHeadMachineScrew,
			HexWasherHead,
			HexHeadWasherScrew,
			PanHead,
			SocketHeadCapScrew,
			Machine,
			MachineDegree82,
			MachineDegree90,
			MachineDegree100,
			SocketFlatHead,
			StandardThread,
			TaperedThread,
			Thread_UNC,
			Thread_UNF,
			Thread_UNEF,
			Thread_UN,
			Thread_G,
			Thread_M,
			Thread_Pg,
			Thread_R,
			Thread_Rd,
			Thread_Rp,
			Thread_Tr
		}
	}
}
