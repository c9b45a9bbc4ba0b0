/*
 * Wraps native add-history objects in disposable handles and exposes them through
 * INotifyPropertyChanged view models. Each handle keeps a pointer to a native holder. The native
 * object's pointer is read from the first eight bytes of that holder, and FreeHolder releases the
 * holder when the handle is disposed. NativeModelViewModel2 owns one model handle and one observer
 * handle, and it collects setters that null out its commands and properties. On Dispose(true) it
 * runs those setters, releases the native model, then disposes the observer handle and the model
 * handle, in that order. The subclasses expose child editors and commands whose private setters
 * register these clean-up setters and dispose the value they replace.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

public sealed unsafe partial class NativeFeaturesFindMethodHandle : IDisposable
{
	/// <summary>
	/// Reads the holder's first slot as a 64-bit value and casts it to the model interface pointer.
	/// pPtr is dereferenced directly, so the holder must still be allocated when this is called.
	/// </summary>
	public ISolidsAddHistoryManager.IEditableFeaturesFindMethod* GetNativeModel()
	{
		ISolidsAddHistoryManager.IEditableFeaturesFindMethod* nativeModel = (ISolidsAddHistoryManager.IEditableFeaturesFindMethod*)(*(long*)pPtr);
		// Keeps this handle reachable until the pointer has been read, so it cannot be collected
		// in the middle of the call.
		GC.KeepAlive(this);
		return nativeModel;
	}
	/// <summary>
	/// Does the same read as GetNativeModel under the special name op_MemberSelection, so
	/// member-selection callers get the same model pointer.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	public ISolidsAddHistoryManager.IEditableFeaturesFindMethod* op_MemberSelection()
	{
		ISolidsAddHistoryManager.IEditableFeaturesFindMethod* nativeModel = (ISolidsAddHistoryManager.IEditableFeaturesFindMethod*)(*(long*)pPtr);
		GC.KeepAlive(this);
		return nativeModel;
	}
	/// <summary>
	/// Hands the holder to Module1.ReleaseFeaturesFindMethod. Freeing the holder itself is left to
	/// Dispose.
	/// </summary>
	public void reset()
	{
		Module1.ReleaseFeaturesFindMethod(this.pPtr);
		GC.KeepAlive(this);
	}
	/// <summary>
	/// Pointer to the native holder. FreeHolder takes it by ref, so that call may update this
	/// field.
	/// </summary>
	App.NativeLayouts.NativeModelSlot* pPtr;
	/// <summary>
	/// Both branches end in the same FreeHolder call, so the holder is released whether disposing
	/// is true or false.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
		}
		else
		{
			DisposeUnmanaged();
		}
	}
	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		// Called after SuppressFinalize so the handle stays reachable until the whole disposal has
		// completed.
		GC.KeepAlive(this);
	}

	private unsafe void DisposeManaged()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void DisposeUnmanaged()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}
}
public sealed unsafe partial class NativeModelObserverHandle5 : IDisposable
{

	/// <summary>
	/// Hands the holder and the given observer layout pointer to Module1.ResetModelObserver.
	/// </summary>
	public void reset(ManagedUI.Interop.NativeModelObserverLayout* ptr)
	{
		Module1.ResetModelObserver(this.pPtr, ptr);
		GC.KeepAlive(this);
	}
	App.NativeLayouts.DuskSlot* pPtr;
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
		}
		else
		{
			DisposeUnmanaged();
		}
	}
	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe void DisposeManaged()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void DisposeUnmanaged()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}
}
namespace ManagedUI.Interop
{
	/// <summary>
	/// Base class for all the EditableType's ViewModel
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class NativeModelViewModel2 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
	{
		#region PropertyChanged perf
		/// <summary>
		/// Backing multicast delegate for PropertyChanged. It is null while nobody is subscribed.
		/// </summary>
		private PropertyChangedEventHandler propertyChanged = null;

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized add and remove lock on this instance, so two threads subscribing at
			// once cannot lose a handler in the Combine read-modify-write.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Delegate.Combine with a null field returns value itself, so the first subscriber
				// becomes the whole invocation list.
				propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(propertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing a handler that was never added leaves the list unchanged. Removing the
				// last one sets the field back to null.
				propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(propertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Invokes the handlers in subscription order with the given sender. With no subscribers
		/// nothing happens.
		/// </summary>
		[SpecialName()]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			if (propertyChanged != null)
				propertyChanged(sender, args);
		}

		/// <summary>
		/// Always passes this object as sender. The property setters in the subclasses call it
		/// after storing the new value.
		/// </summary>
		public virtual void RaisePropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
		#region ErrorsChanged perf

		#region HasErrors
		/// <summary>
		///Returns true if the entity has validation errors.
		/// </summary>
		public virtual bool HasErrors
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get;
		}
		#endregion

		/// <summary>
		/// Backing delegate for ErrorsChanged, kept under the same locking as propertyChanged.
		/// </summary>
		private EventHandler<DataErrorsChangedEventArgs> errorsChanged = null;

		/// <summary>
		///Raised when the entity validation has changed.
		/// </summary>
		public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				errorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(errorsChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				errorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(errorsChanged, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName()]
		protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
		{
			if (errorsChanged != null)
				errorsChanged(sender, args);
		}

		/// <summary>
		/// Notifies ErrorsChanged listeners for propertyName, although GetErrors still returns an
		/// empty sequence for every name.
		/// </summary>
		public void RaiseErrorsChanged(string propertyName)
		{
			raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
		}
		#endregion

		/// <summary>
		/// Forwards to the model handle, so each call yields the pointer stored in the holder at
		/// that moment.
		/// </summary>
		public unsafe ISolidsAddHistoryManager.IEditableFeaturesFindMethod* RawNativeModel
		{
			get
			{
				ISolidsAddHistoryManager.IEditableFeaturesFindMethod* nativeModel = m_spNativeModel.GetNativeModel();
				GC.KeepAlive(this);
				return nativeModel;
			}
		}

		/// <summary>
		/// Handle to the native model. DisposeManaged resets it, then Dispose(true) disposes it
		/// last.
		/// </summary>
		protected readonly NativeFeaturesFindMethodHandle m_spNativeModel;
		/// <summary>
		/// Handle to the native observer. It is disposed after the model has been reset but before
		/// the model handle is disposed.
		/// </summary>
		private readonly NativeModelObserverHandle5 m_spModelObserverImpl;

		bool m_IsDisposed = false;

		/// <summary>
		/// Multicast delegate of command setters. Each setter sets one command property to null
		/// when invoked with null.
		/// </summary>
		private Action<ICommand> m_CommandDestroyer;
		/// <summary>
		/// Property clean-up delegates. DisposeManaged runs each one through DynamicInvoke with a
		/// single null argument.
		/// </summary>
		private readonly List<Delegate> m_PropertyDestroyers;

		/// <summary>
		/// Combines setter into m_CommandDestroyer instead of replacing it, so registering a setter
		/// twice makes it run twice. Example: a command property set twice gets two destroyers. The
		/// first nulls the property and disposes the command; the second finds the field already
		/// null and changes nothing.
		/// </summary>
		protected void RegisterCommandDestroyer( Action<ICommand> setter)
		{
			m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Cleans up in a fixed order: command setters first, then property clean-ups, then the
		/// native model release. The setters therefore raise PropertyChanged and dispose old values
		/// while the native model is still alive.
		/// </summary>
		private void DisposeManaged()
		{
			if (m_CommandDestroyer != null)
			{
				// Invoking with null makes each command setter replace its command with null. That
				// raises PropertyChanged and disposes the old command if it is IDisposable.
				m_CommandDestroyer(null);
				// Cleared so that a later DisposeManaged does not run the command setters again.
				m_CommandDestroyer = null;
			}

			// DynamicInvoke with one null argument needs each delegate to take exactly one
			// parameter that accepts null. A delegate with a different parameter count throws
			// here.
			foreach (var item in m_PropertyDestroyers)
				item.DynamicInvoke((object)null);

			// Releases the native model through its handle before the handles themselves are
			// disposed in Dispose.
			m_spNativeModel.reset();
			if (!m_IsDisposed)
				m_IsDisposed = true;
		}

		/// <summary>
		/// Disposes the native object for this instance
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose( [MarshalAs(UnmanagedType.I1)]  bool disposing)
		{
			// The nested finally blocks make each step run even if an earlier one throws. Observer
			// handle disposal follows DisposeManaged, and model handle disposal follows that. With
			// disposing false this level does nothing.
			if (disposing)
			{
				try
				{
					DisposeManaged();
				}
				finally
				{
					try
					{
						m_spModelObserverImpl.Dispose();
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

		/// <summary>
		/// Runs the full disposal and then suppresses finalization of this instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Reports no errors for any property name, including null or empty.
		/// </summary>
		public virtual System.Collections.IEnumerable GetErrors(string propertyName) => System.Array.Empty<object>();
	}
}
public sealed unsafe partial class NativeAlignToFaceParametersHandle : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe NativeAlignToFaceParametersHandle(void* p)
	{
		// Casts the holder returned by NewHolder to the parameters slot layout.
		// GetNativeParameters later reads the wrapped pointer back from its first slot.
		this.pPtr = (App.NativeLayouts.NativeParametersSlot*)Module1.NewHolder(p);
	}

	/// <summary>
	/// Does the same first-slot read as the model handle, typed as the align-to-face parameters
	/// interface.
	/// </summary>
	public ISolidsAlignToFaceSolidParameters* GetNativeParameters()
	{
		ISolidsAlignToFaceSolidParameters* nativeParameters = (ISolidsAlignToFaceSolidParameters*)(*(long*)pPtr);
		GC.KeepAlive(this);
		return nativeParameters;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public ISolidsAlignToFaceSolidParameters* op_MemberSelection()
	{
		ISolidsAlignToFaceSolidParameters* nativeParameters = (ISolidsAlignToFaceSolidParameters*)(*(long*)pPtr);
		GC.KeepAlive(this);
		return nativeParameters;
	}
	/// <summary>
	/// Hands the holder to Module1.ReleaseAlignToFaceParameters. Only Dispose frees the holder.
	/// </summary>
	public void reset()
	{
		Module1.ReleaseAlignToFaceParameters(this.pPtr);
		GC.KeepAlive(this);
	}
	App.NativeLayouts.NativeParametersSlot* pPtr;
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
		}
		else
		{
			DisposeUnmanaged();
		}
	}
	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe void DisposeManaged()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void DisposeUnmanaged()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}
}
public sealed unsafe partial class NativeAlignToFaceObserverHandle : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe NativeAlignToFaceObserverHandle(void* p)
	{
		// Wraps p in a new holder typed as HollowSlot. reset later passes that holder to Module1.
		this.pPtr = (App.NativeLayouts.HollowSlot*)Module1.NewHolder(p);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
	{
		if (disposing)
		{
			DisposeManaged();
		}
		else
		{
			DisposeUnmanaged();
		}
	}
	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Hands the holder and the given observer pointer to Module1.ResetAlignToFaceObserver.
	/// </summary>
	public void reset(ManagedUI.Interop.NativeAlignToFaceObserver* ptr)
	{
		Module1.ResetAlignToFaceObserver(this.pPtr, ptr);
		GC.KeepAlive(this);
	}
	App.NativeLayouts.HollowSlot* pPtr;

	private unsafe void DisposeManaged()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void DisposeUnmanaged()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}
}
namespace ManagedUI.Interop
{
	/// <summary>
	/// The base class for editable view models
	/// </summary>
	public abstract class FeaturesFindMethodViewModelBase : NativeModelViewModel2, IDisposable
	{
		#region Properties
		#region IsEnabled
		/// <summary>
		/// Returns true if this editable is enabled for editing
		/// </summary>
		public bool IsEnabled
		{
			// These flags are plain auto-properties. Setting one raises no PropertyChanged, so
			// bound views see the change only if a notification is raised some other way.
			[return: MarshalAs(UnmanagedType.I1)]
			get;
			[param: MarshalAs(UnmanagedType.I1)]
			set;
		}
		#endregion
		#region IsHardLocked
		/// <summary>
		/// Returns true if this editable is hard locked
		/// </summary>
		public bool IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get;
			[param: MarshalAs(UnmanagedType.I1)]
			set;
		}
		#endregion
		#region IsSoftLocked
		/// <summary>
		/// Returns true if this editable is soft locked
		/// </summary>
		public bool IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get;
			[param: MarshalAs(UnmanagedType.I1)]
			set;
		}
		#endregion
		#region HasSyntaxError
		/// <summary>
		/// Returns true if the value has syntax error
		/// </summary>
		public bool HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get;
			[param: MarshalAs(UnmanagedType.I1)]
			set;
		}
		#endregion
		#region HasValue
		/// <summary>
		/// Returns true if there is value to be retrieved
		/// </summary>
		public bool HasValue
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get;
			[param: MarshalAs(UnmanagedType.I1)]
			set;
		}
		#endregion
		#endregion

		#region Commands

		#region EnterKeyCommand
		private ICommand m_EnterKeyCommand;
		/// <summary>
		/// Gets the EnterKey command instance
		/// </summary>
		[DisplayName("EnterKey")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
			// Steps run in this order: register the destroyer, swap and notify, then dispose the
			// replaced command. The property already holds the new command when the old one is
			// disposed.
			private set
			{
				// Every non-null assignment adds another destroyer, even when the command is
				// unchanged. The extra destroyers have no effect, because setting null again after
				// the first time matches the current field.
				if (value != null)
					RegisterCommandDestroyer((v) => EnterKeyCommand = null);
				if (!object.ReferenceEquals(m_EnterKeyCommand, value))
				{
					ICommand oldValue = m_EnterKeyCommand;
					m_EnterKeyCommand = value;
					RaisePropertyChanged(@"EnterKeyCommand");
					IDisposable disposeCommand = oldValue as IDisposable;
					if (disposeCommand != null)
						disposeCommand.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		#endregion
		#endregion

		#region Value
		/// <summary>
		/// Plain auto-property here. FeaturesFindMethodEditor overrides it with a field-backed
		/// version that raises PropertyChanged.
		/// </summary>
		public virtual JalnoNor.Interop.SolidsAddHistoryManagerViewModel.FeaturesFindMethod Value
		{
			get;
			set;
		}
		#endregion

		#region Cleanup
		/// <summary>
		/// Nothing is released at this level. Both branches pass disposing unchanged to
		/// NativeModelViewModel2.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs(UnmanagedType.I1)]  bool disposing)
		{
			if (disposing)
			{
				try
				{

				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}

		}
		#endregion
	}
}
namespace JalnoNor.Interop
{
	public partial class SolidsAddHistoryManagerViewModel : ManagedUI.Interop.SolidsAddHistoryViewModelBase
	{
		/// <summary>
		/// Set in Dispose(true) before the base disposal runs.
		/// </summary>
		private bool m_IsDisposed = false;
		#region EntityReferences
		private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_EntityReferences;

		public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection EntityReferences
		{
			get
			{
				return m_EntityReferences;
			}
			// Registers a clean-up that nulls the property, then swaps the collection, raises
			// PropertyChanged and disposes the old collection. Assigning the current instance
			// again only adds another clean-up.
			private set
			{
				// The lambda ignores its argument v and always assigns null, which disposes
				// whatever collection is current at that time.
				if (value != null)
					RegisterPropertyCleanup((MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection v) => EntityReferences = null);
				MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection oldValue = m_EntityReferences;
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_EntityReferences = value;
					RaisePropertyChanged(@"EntityReferences");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		#endregion
		#region OperationTypeAs

		#region OperationType
		/// <summary>
		/// Holds the values 0 and 1. The AssignValue command of EditableOperationTypeBase2 parses
		/// names or numbers into this type.
		/// </summary>
		public enum OperationType
		{
			CreateOperation = 0,
			RemoveFeatures = 1

		}
		#endregion

		/// <summary>
		/// Only marks itself disposed. The value, its AssignValue command and their clean-up live
		/// in EditableOperationTypeBase2.
		/// </summary>
		public class EditableOperationTypeViewModel: ManagedUI.Interop.EditableOperationTypeBase2
		{
			private bool m_IsDisposed = false;

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose( [MarshalAs(UnmanagedType.I1)]  bool disposing)
			{
				if (disposing)
				{
					try
					{
						if (!m_IsDisposed)
							m_IsDisposed = true;
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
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

		private EditableOperationTypeViewModel m_OperationTypeAs;

		public EditableOperationTypeViewModel OperationTypeAs
		{
			get
			{
				return m_OperationTypeAs;
			}
			private set
			{
				if (value != null)
					RegisterPropertyCleanup((EditableOperationTypeViewModel v) => OperationTypeAs = null);
				EditableOperationTypeViewModel oldValue = m_OperationTypeAs;
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_OperationTypeAs = value;
					RaisePropertyChanged(@"OperationTypeAs");
					// The old editor is disposed only after listeners have been told about the new
					// one.
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		#endregion
		#region CreateASingleOperation
		private ManagedUI.Interop.EditableBoolViewModel m_CreateASingleOperation;

		public ManagedUI.Interop.EditableBoolViewModel CreateASingleOperation
		{
			get
			{
				return m_CreateASingleOperation;
			}
			private set
			{
				if (value != null)
					RegisterPropertyCleanup((ManagedUI.Interop.EditableBoolViewModel v) => CreateASingleOperation = null);
				ManagedUI.Interop.EditableBoolViewModel oldValue = m_CreateASingleOperation;
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_CreateASingleOperation = value;
					RaisePropertyChanged(@"CreateASingleOperation");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		#endregion
		#region FeaturesFindAs

		#region FeaturesFindMethod
		/// <summary>
		/// Fillets is 0 and ExtrudedHoles is 1. FeaturesFindMethodEditor parses either name, or its
		/// number, into this type.
		/// </summary>
		public enum FeaturesFindMethod
		{
			Fillets = 0,
			ExtrudedHoles = 1

		}
		#endregion

		/// <summary>
		/// Inherits the field-backed Value and the AssignValue command from
		/// FeaturesFindMethodEditor. Its own Dispose only sets the flag before handing off to the
		/// base.
		/// </summary>
		public class EditableFeaturesFindMethodViewModel: ManagedUI.Interop.FeaturesFindMethodEditor
		{
			private bool m_IsDisposed = false;

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose( [MarshalAs(UnmanagedType.I1)]  bool disposing)
			{
				if (disposing)
				{
					try
					{
						if (!m_IsDisposed)
							m_IsDisposed = true;
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{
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

		private EditableFeaturesFindMethodViewModel m_FeaturesFindAs;

		public EditableFeaturesFindMethodViewModel FeaturesFindAs
		{
			get
			{
				return m_FeaturesFindAs;
			}
			private set
			{
				if (value != null)
					RegisterPropertyCleanup((EditableFeaturesFindMethodViewModel v) => FeaturesFindAs = null);
				EditableFeaturesFindMethodViewModel oldValue = m_FeaturesFindAs;
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_FeaturesFindAs = value;
					RaisePropertyChanged(@"FeaturesFindAs");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		#endregion
		#region IncludeBlindHoles
		private ManagedUI.Interop.EditableBoolViewModel m_IncludeBlindHoles;

		public ManagedUI.Interop.EditableBoolViewModel IncludeBlindHoles
		{
			get
			{
				return m_IncludeBlindHoles;
			}
			private set
			{
				if (value != null)
					RegisterPropertyCleanup((ManagedUI.Interop.EditableBoolViewModel v) => IncludeBlindHoles = null);
				ManagedUI.Interop.EditableBoolViewModel oldValue = m_IncludeBlindHoles;
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_IncludeBlindHoles = value;
					RaisePropertyChanged(@"IncludeBlindHoles");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		#endregion
		#region MinimumRadius
		private ManagedUI.Interop.EditableDoubleViewModel m_MinimumRadius;

		public ManagedUI.Interop.EditableDoubleViewModel MinimumRadius
		{
			get
			{
				return m_MinimumRadius;
			}
			private set
			{
				// The radius editors follow the same pattern: register a clean-up, swap, notify,
				// then dispose the editor they replace.
				if (value != null)
					RegisterPropertyCleanup((ManagedUI.Interop.EditableDoubleViewModel v) => MinimumRadius = null);
				ManagedUI.Interop.EditableDoubleViewModel oldValue = m_MinimumRadius;
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_MinimumRadius = value;
					RaisePropertyChanged(@"MinimumRadius");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		#endregion
		#region MaximumRadius
		private ManagedUI.Interop.EditableDoubleViewModel m_MaximumRadius;

		public ManagedUI.Interop.EditableDoubleViewModel MaximumRadius
		{
			get
			{
				return m_MaximumRadius;
			}
			private set
			{
				if (value != null)
					RegisterPropertyCleanup((ManagedUI.Interop.EditableDoubleViewModel v) => MaximumRadius = null);
				ManagedUI.Interop.EditableDoubleViewModel oldValue = m_MaximumRadius;
				if (!object.ReferenceEquals(oldValue, value))
				{
					m_MaximumRadius = value;
					RaisePropertyChanged(@"MaximumRadius");
					if (oldValue != null)
						oldValue.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		#endregion

		#region Commands

		#region OKNewCommand
		private ICommand m_OKNewCommand;
		/// <summary>
		/// Gets the OKNew command instance
		/// </summary>
		[DisplayName("OKNew")]
		public ICommand OKNewCommand
		{
			get
			{
				return m_OKNewCommand;
			}
			private set
			{
				// This and the commands below use the same setter pattern. Their destroyers go
				// through this class's private RegisterCommandDestroyer, which places them in the
				// property destroyer list.
				if (value != null)
					RegisterCommandDestroyer((v) => OKNewCommand = null);
				if (!object.ReferenceEquals(m_OKNewCommand, value))
				{
					ICommand oldValue = m_OKNewCommand;
					m_OKNewCommand = value;
					RaisePropertyChanged(@"OKNewCommand");
					IDisposable disposeCommand = oldValue as IDisposable;
					if (disposeCommand != null)
						disposeCommand.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		#endregion

		#region RemoveSelectionCommand
		private ICommand m_RemoveSelectionCommand;
		/// <summary>
		/// Gets the RemoveSelection command instance
		/// </summary>
		[DisplayName("RemoveSelection")]
		public ICommand RemoveSelectionCommand
		{
			get
			{
				return m_RemoveSelectionCommand;
			}
			private set
			{
				if (value != null)
					RegisterCommandDestroyer((v) => RemoveSelectionCommand = null);
				if (!object.ReferenceEquals(m_RemoveSelectionCommand, value))
				{
					ICommand oldValue = m_RemoveSelectionCommand;
					m_RemoveSelectionCommand = value;
					RaisePropertyChanged(@"RemoveSelectionCommand");
					IDisposable disposeCommand = oldValue as IDisposable;
					if (disposeCommand != null)
						disposeCommand.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		#endregion

		#region SelectionCommand
		private ICommand m_SelectionCommand;
		/// <summary>
		/// Gets the Selection command instance
		/// </summary>
		[DisplayName("Selection")]
		public ICommand SelectionCommand
		{
			get
			{
				return m_SelectionCommand;
			}
			private set
			{
				if (value != null)
					RegisterCommandDestroyer((v) => SelectionCommand = null);
				if (!object.ReferenceEquals(m_SelectionCommand, value))
				{
					ICommand oldValue = m_SelectionCommand;
					m_SelectionCommand = value;
					RaisePropertyChanged(@"SelectionCommand");
					IDisposable disposeCommand = oldValue as IDisposable;
					if (disposeCommand != null)
						disposeCommand.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		#endregion

		#region ReselectSelectionCommand
		private ICommand m_ReselectSelectionCommand;
		/// <summary>
		/// Gets the ReselectSelection command instance
		/// </summary>
		[DisplayName("ReselectSelection")]
		public ICommand ReselectSelectionCommand
		{
			get
			{
				return m_ReselectSelectionCommand;
			}
			private set
			{
				if (value != null)
					RegisterCommandDestroyer((v) => ReselectSelectionCommand = null);
				if (!object.ReferenceEquals(m_ReselectSelectionCommand, value))
				{
					ICommand oldValue = m_ReselectSelectionCommand;
					m_ReselectSelectionCommand = value;
					RaisePropertyChanged(@"ReselectSelectionCommand");
					IDisposable disposeCommand = oldValue as IDisposable;
					if (disposeCommand != null)
						disposeCommand.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		#endregion

		#region ListGotFocus
		private ICommand m_ListGotFocusCommand;
		[DisplayName("ListGotFocus")]
		public ICommand ListGotFocusCommand
		{
			get
			{
				return m_ListGotFocusCommand;
			}
			private set
			{
				if (value != null)
					RegisterCommandDestroyer((v) => ListGotFocusCommand = null);
				if (!object.ReferenceEquals(m_ListGotFocusCommand, value))
				{
					ICommand oldValue = m_ListGotFocusCommand;
					m_ListGotFocusCommand = value;
					RaisePropertyChanged(@"ListGotFocusCommand");
					IDisposable disposeCommand = oldValue as IDisposable;
					if (disposeCommand != null)
						disposeCommand.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		#endregion
		#region ListLostFocus
		private ICommand m_ListLostFocusCommand;
		[DisplayName("ListLostFocus")]
		public ICommand ListLostFocusCommand
		{
			get
			{
				return m_ListLostFocusCommand;
			}
			private set
			{
				if (value != null)
					RegisterCommandDestroyer((v) => ListLostFocusCommand = null);
				if (!object.ReferenceEquals(m_ListLostFocusCommand, value))
				{
					ICommand oldValue = m_ListLostFocusCommand;
					m_ListLostFocusCommand = value;
					RaisePropertyChanged(@"ListLostFocusCommand");
					IDisposable disposeCommand = oldValue as IDisposable;
					if (disposeCommand != null)
						disposeCommand.Dispose();
				}
				GC.KeepAlive(this);
			}
		}
		#endregion
		#endregion

		#region Cleanup
		/// <summary>
		/// Marks the instance disposed, then lets the base release everything inside a finally, so
		/// base disposal runs even if the flag update throws. With disposing false the call passes
		/// straight through.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs(UnmanagedType.I1)]  bool disposing)
		{

			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
						m_IsDisposed = true;

				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}

		}
		#endregion

		// The base keeps one list of destroyers: each of these registers setting its property to null.
		private void RegisterCommandDestroyer(Action<ICommand> setter) => RegisterPropertyDestroyer(() => setter(null));
		/// <summary>
		/// Turns a typed setter into a parameterless destroyer that calls it with default(T). The
		/// lambdas registered by the setters above ignore that argument and assign null.
		/// </summary>
		private void RegisterPropertyCleanup<T>(Action<T> cleanup) => RegisterPropertyDestroyer(() => cleanup(default(T)));
	}
}
