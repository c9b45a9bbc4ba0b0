/*
 * Connects a native hole-finding manager to a data-bound view. The view model wraps an
 * ISolidsFindHolesManager pointer, exposes editable values and ICommand properties for binding,
 * and forwards each command's execution to a handler on the native model. Every property setter
 * follows one pattern: register a destroyer callback with the base for non-null values, store the
 * value, raise PropertyChanged, then dispose the value it replaced, so the view model owns what it
 * currently holds. The nested editable classes wrap native editable pointers and, like the outer
 * class, run base disposal inside a finally. The handle classes at the end own native holders
 * allocated through Module1, release them on dispose or finalize, and pair each native access with
 * GC.KeepAlive.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using App.NativeLayouts;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;

namespace JalnoNor.Interop
{
	public partial class SolidsFindHolesManagerViewModel : ViewModelBase3
	{
		/// <summary>
		/// Ordinals follow C# defaults, so Face is 0, Body is 1 and Custom is 2; reordering the
		/// members changes those numbers for anything that stores or converts them.
		/// </summary>
		public enum ColorMethod
		{
			Face,
			Body,
			Custom
		}

		/// <summary>
		/// HoleOperations is 0 and Plugs is 1 under default numbering.
		/// </summary>
		public enum OperationType
		{
			HoleOperations,
			Plugs
		}

		/// <summary>
		/// Bodies is 0 and Faces is 1 under default numbering.
		/// </summary>
		public enum SelectionMethod
		{
			Bodies,
			Faces
		}

		/// <summary>
		/// Wraps a native editable operation-type pointer, which the base receives unchanged; the
		/// outer constructor passes null.
		/// </summary>
		public class EditableOperationTypeViewModel : OperationAssignableValue
		{
			/// <summary>
			/// Set on the first disposing call; later calls find it already true and go straight to
			/// base disposal.
			/// </summary>
			private bool m_IsDisposed;

			public unsafe EditableOperationTypeViewModel(global::ISolidsFindHolesManager.IEditableOperationType* pNativeModel)
				: base(pNativeModel)
			{
			}

			/// <summary>
			/// The disposing path sets the flag inside try, so base.Dispose(true) in finally still
			/// runs if anything before it throws; the finalizer path (false) goes directly to the
			/// base.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose(bool A_0)
			{
				if (A_0)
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
						// Runs on every disposing call, repeats included, so the base sees each
						// Dispose(true).
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// Same shape as the operation-type wrapper, but over a native editable selection-method
		/// pointer and deriving from SelectionMethodProperty.
		/// </summary>
		public class EditableSelectionMethodViewModel : SelectionMethodProperty
		{
			private bool m_IsDisposed;

			public unsafe EditableSelectionMethodViewModel(global::ISolidsFindHolesManager.IEditableSelectionMethod* pNativeModel)
				: base(pNativeModel)
			{
			}

			/// <summary>
			/// Same try/finally order: flag first, then base disposal whatever the outcome.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose(bool A_0)
			{
				if (A_0)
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
				}
				else
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// Wraps a native editable color-method pointer through FaceColorMethodProperty; the outer
		/// class constructs it with null.
		/// </summary>
		public class EditableColorMethodViewModel : FaceColorMethodProperty
		{
			private bool m_IsDisposed;

			public unsafe EditableColorMethodViewModel(global::ISolidsFindHolesManager.IEditableColorMethod* pNativeModel)
				: base(pNativeModel)
			{
			}

			/// <summary>
			/// Same disposal order as the other nested wrappers.
			/// </summary>
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose(bool A_0)
			{
				if (A_0)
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
				}
				else
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// Guards only the flag assignment in Dispose; it does not stop base.Dispose(true) from
		/// running again on a later call.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// Owned collection: replacing it through the setter disposes the previous one.
		/// </summary>
		private EntityReferenceViewModelCollection m_EntityReferences;

		private EditableOperationTypeViewModel m_OperationTypeAs;

		private EditableBoolViewModel m_CreateASingleOperation;

		private EditableBoolViewModel m_SuppressFillets;

		private EditableBoolViewModel m_IncludeSplitHoles;

		private EditableSelectionMethodViewModel m_SelectionMethodAs;

		private EditableDoubleViewModel m_MinimumRadius;

		private EditableDoubleViewModel m_MaximumRadius;

		private EditableBoolViewModel m_UseAssociativePointsLevel;

		/// <summary>
		/// Integer level paired with m_UseAssociativePointsLevel; the flag and the level are
		/// separate objects and nothing here links them.
		/// </summary>
		private EditableIntViewModel m_AssociativePointsLevel;

		private EditableBoolViewModel m_UsePlugsLevel;

		private EditableIntViewModel m_PlugsLevel;

		private EditableBoolViewModel m_PlaceEachPlugOnADifferentLevel;

		private EditableColorMethodViewModel m_ColorAs;

		/// <summary>
		/// Command fields hold DelegateCommand instances created in the constructor.
		/// </summary>
		private ICommand m_OKNewCommand;

		private ICommand m_RemoveEntitiesCommand;

		private ICommand m_SelectEntitiesCommand;

		private ICommand m_ReselectEntitiesCommand;

		private ICommand m_SelectAssociativePointsLevelCommand;

		private ICommand m_SelectPlugsLevelCommand;

		private ICommand m_SelectColorCommand;

		private ICommand m_ListGotFocusCommand;

		private ICommand m_ListLostFocusCommand;

		/// <summary>
		/// Each assignment goes through a private setter, so every value registers its destroyer
		/// and raises PropertyChanged; on first assignment the old value is null, so nothing is
		/// disposed here.
		/// </summary>
		public unsafe SolidsFindHolesManagerViewModel(global::ISolidsFindHolesManager* pNativeModel)
			: base(pNativeModel)
		{
			// The host hands over the selected entities and the three nested editable values
			// through no member, so each starts empty or at its default over a null native pointer.
			EntityReferences = new EntityReferenceViewModelCollection();
			// The nested wrappers get a null native pointer here, so their base types start with
			// no native model behind them.
			OperationTypeAs = new EditableOperationTypeViewModel(null);
			CreateASingleOperation = new EditableBoolViewModel();
			SuppressFillets = new EditableBoolViewModel();
			IncludeSplitHoles = new EditableBoolViewModel();
			SelectionMethodAs = new EditableSelectionMethodViewModel(null);
			MinimumRadius = new EditableDoubleViewModel();
			MaximumRadius = new EditableDoubleViewModel();
			UseAssociativePointsLevel = new EditableBoolViewModel();
			AssociativePointsLevel = new EditableIntViewModel();
			UsePlugsLevel = new EditableBoolViewModel();
			PlugsLevel = new EditableIntViewModel();
			PlaceEachPlugOnADifferentLevel = new EditableBoolViewModel();
			ColorAs = new EditableColorMethodViewModel(null);
			// Each lambda reads NativeModel when the command executes, not when it is built, so
			// the call goes to whatever native model the base holds at that moment.
			OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
			RemoveEntitiesCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveEntitiesCommand());
			SelectEntitiesCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectEntitiesCommand());
			ReselectEntitiesCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectEntitiesCommand());
			SelectAssociativePointsLevelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectAssociativePointsLevelCommand());
			SelectPlugsLevelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectPlugsLevelCommand());
			SelectColorCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectColorCommand());
			ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
			ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
		}

		/// <summary>
		/// Every property below shares this setter: register a destroyer for non-null values, then
		/// store, notify and dispose the replaced value only when the reference actually changes.
		/// </summary>
		public EntityReferenceViewModelCollection EntityReferences
		{
			get
			{
				return m_EntityReferences;
			}
			private set
			{
				// Registration runs before the equality check, so it happens on every non-null
				// assignment, even when the same instance is assigned again.
				if (value != null)
				{
					RegisterEntityReferencesDestroyer(v => EntityReferences = v);
				}
				// Reference comparison; assigning the current instance does nothing further, which
				// keeps it from being disposed while still in use.
				EntityReferenceViewModelCollection oldValue = m_EntityReferences;
				if (oldValue != value)
				{
					m_EntityReferences = value;
					// Notification comes before disposing the old value, so bindings move to the
					// new object while the old one is still intact.
					RaisePropertyChanged("EntityReferences");
					// On the constructor's first assignment the old value is null, so there is
					// nothing to dispose.
					if (oldValue != null)
					{
						((IDisposable)oldValue).Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Same ownership pattern, registered through RegisterOperationTypeDestroyer.
		/// </summary>
		public EditableOperationTypeViewModel OperationTypeAs
		{
			get
			{
				return m_OperationTypeAs;
			}
			private set
			{
				if (value != null)
				{
					RegisterOperationTypeDestroyer(v => OperationTypeAs = v);
				}
				EditableOperationTypeViewModel oldValue = m_OperationTypeAs;
				if (oldValue != value)
				{
					m_OperationTypeAs = value;
					RaisePropertyChanged("OperationTypeAs");
					if (oldValue != null)
					{
						((IDisposable)oldValue).Dispose();
					}
				}
			}
		}

		/// <summary>
		/// The bool-valued properties below all register through RegisterBoolDestroyer.
		/// </summary>
		public EditableBoolViewModel CreateASingleOperation
		{
			get
			{
				return m_CreateASingleOperation;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolDestroyer(v => CreateASingleOperation = v);
				}
				EditableBoolViewModel oldValue = m_CreateASingleOperation;
				if (oldValue != value)
				{
					m_CreateASingleOperation = value;
					RaisePropertyChanged("CreateASingleOperation");
					if (oldValue != null)
					{
						((IDisposable)oldValue).Dispose();
					}
				}
			}
		}

		public EditableBoolViewModel SuppressFillets
		{
			get
			{
				return m_SuppressFillets;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolDestroyer(v => SuppressFillets = v);
				}
				EditableBoolViewModel oldValue = m_SuppressFillets;
				if (oldValue != value)
				{
					m_SuppressFillets = value;
					RaisePropertyChanged("SuppressFillets");
					if (oldValue != null)
					{
						((IDisposable)oldValue).Dispose();
					}
				}
			}
		}

		public EditableBoolViewModel IncludeSplitHoles
		{
			get
			{
				return m_IncludeSplitHoles;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolDestroyer(v => IncludeSplitHoles = v);
				}
				EditableBoolViewModel oldValue = m_IncludeSplitHoles;
				if (oldValue != value)
				{
					m_IncludeSplitHoles = value;
					RaisePropertyChanged("IncludeSplitHoles");
					if (oldValue != null)
					{
						((IDisposable)oldValue).Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Registered through RegisterSelectionMethodDestroyer.
		/// </summary>
		public EditableSelectionMethodViewModel SelectionMethodAs
		{
			get
			{
				return m_SelectionMethodAs;
			}
			private set
			{
				if (value != null)
				{
					RegisterSelectionMethodDestroyer(v => SelectionMethodAs = v);
				}
				EditableSelectionMethodViewModel oldValue = m_SelectionMethodAs;
				if (oldValue != value)
				{
					m_SelectionMethodAs = value;
					RaisePropertyChanged("SelectionMethodAs");
					if (oldValue != null)
					{
						((IDisposable)oldValue).Dispose();
					}
				}
			}
		}

		/// <summary>
		/// The two radius properties are independent EditableDoubleViewModel instances; nothing
		/// here checks that the minimum stays below the maximum.
		/// </summary>
		public EditableDoubleViewModel MinimumRadius
		{
			get
			{
				return m_MinimumRadius;
			}
			private set
			{
				if (value != null)
				{
					RegisterDoubleDestroyer(v => MinimumRadius = v);
				}
				EditableDoubleViewModel oldValue = m_MinimumRadius;
				if (oldValue != value)
				{
					m_MinimumRadius = value;
					RaisePropertyChanged("MinimumRadius");
					if (oldValue != null)
					{
						((IDisposable)oldValue).Dispose();
					}
				}
			}
		}

		public EditableDoubleViewModel MaximumRadius
		{
			get
			{
				return m_MaximumRadius;
			}
			private set
			{
				if (value != null)
				{
					RegisterDoubleDestroyer(v => MaximumRadius = v);
				}
				EditableDoubleViewModel oldValue = m_MaximumRadius;
				if (oldValue != value)
				{
					m_MaximumRadius = value;
					RaisePropertyChanged("MaximumRadius");
					if (oldValue != null)
					{
						((IDisposable)oldValue).Dispose();
					}
				}
			}
		}

		public EditableBoolViewModel UseAssociativePointsLevel
		{
			get
			{
				return m_UseAssociativePointsLevel;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolDestroyer(v => UseAssociativePointsLevel = v);
				}
				EditableBoolViewModel oldValue = m_UseAssociativePointsLevel;
				if (oldValue != value)
				{
					m_UseAssociativePointsLevel = value;
					RaisePropertyChanged("UseAssociativePointsLevel");
					if (oldValue != null)
					{
						((IDisposable)oldValue).Dispose();
					}
				}
			}
		}

		/// <summary>
		/// The int-valued properties register through RegisterIntDestroyer.
		/// </summary>
		public EditableIntViewModel AssociativePointsLevel
		{
			get
			{
				return m_AssociativePointsLevel;
			}
			private set
			{
				if (value != null)
				{
					RegisterIntDestroyer(v => AssociativePointsLevel = v);
				}
				EditableIntViewModel oldValue = m_AssociativePointsLevel;
				if (oldValue != value)
				{
					m_AssociativePointsLevel = value;
					RaisePropertyChanged("AssociativePointsLevel");
					if (oldValue != null)
					{
						((IDisposable)oldValue).Dispose();
					}
				}
			}
		}

		public EditableBoolViewModel UsePlugsLevel
		{
			get
			{
				return m_UsePlugsLevel;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolDestroyer(v => UsePlugsLevel = v);
				}
				EditableBoolViewModel oldValue = m_UsePlugsLevel;
				if (oldValue != value)
				{
					m_UsePlugsLevel = value;
					RaisePropertyChanged("UsePlugsLevel");
					if (oldValue != null)
					{
						((IDisposable)oldValue).Dispose();
					}
				}
			}
		}

		public EditableIntViewModel PlugsLevel
		{
			get
			{
				return m_PlugsLevel;
			}
			private set
			{
				if (value != null)
				{
					RegisterIntDestroyer(v => PlugsLevel = v);
				}
				EditableIntViewModel oldValue = m_PlugsLevel;
				if (oldValue != value)
				{
					m_PlugsLevel = value;
					RaisePropertyChanged("PlugsLevel");
					if (oldValue != null)
					{
						((IDisposable)oldValue).Dispose();
					}
				}
			}
		}

		public EditableBoolViewModel PlaceEachPlugOnADifferentLevel
		{
			get
			{
				return m_PlaceEachPlugOnADifferentLevel;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolDestroyer(v => PlaceEachPlugOnADifferentLevel = v);
				}
				EditableBoolViewModel oldValue = m_PlaceEachPlugOnADifferentLevel;
				if (oldValue != value)
				{
					m_PlaceEachPlugOnADifferentLevel = value;
					RaisePropertyChanged("PlaceEachPlugOnADifferentLevel");
					if (oldValue != null)
					{
						((IDisposable)oldValue).Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Registered through RegisterColorMethodDestroyer.
		/// </summary>
		public EditableColorMethodViewModel ColorAs
		{
			get
			{
				return m_ColorAs;
			}
			private set
			{
				if (value != null)
				{
					RegisterColorMethodDestroyer(v => ColorAs = v);
				}
				EditableColorMethodViewModel oldValue = m_ColorAs;
				if (oldValue != value)
				{
					m_ColorAs = value;
					RaisePropertyChanged("ColorAs");
					if (oldValue != null)
					{
						((IDisposable)oldValue).Dispose();
					}
				}
			}
		}

		/// <summary>
		/// DisplayName carries the name without the Command suffix for code that reads component
		/// metadata; the bound property keeps the suffix.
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
				if (value != null)
				{
					RegisterCommandDestroyer(v => OKNewCommand = v);
				}
				ICommand oldValue = m_OKNewCommand;
				// Unlike the view-model properties, a replaced command is disposed only when it
				// implements IDisposable; otherwise the old instance is simply dropped.
				if (oldValue != value)
				{
					m_OKNewCommand = value;
					RaisePropertyChanged("OKNewCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

		[DisplayName("RemoveEntities")]
		public ICommand RemoveEntitiesCommand
		{
			get
			{
				return m_RemoveEntitiesCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => RemoveEntitiesCommand = v);
				}
				ICommand oldValue = m_RemoveEntitiesCommand;
				if (oldValue != value)
				{
					m_RemoveEntitiesCommand = value;
					RaisePropertyChanged("RemoveEntitiesCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

		[DisplayName("SelectEntities")]
		public ICommand SelectEntitiesCommand
		{
			get
			{
				return m_SelectEntitiesCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => SelectEntitiesCommand = v);
				}
				ICommand oldValue = m_SelectEntitiesCommand;
				if (oldValue != value)
				{
					m_SelectEntitiesCommand = value;
					RaisePropertyChanged("SelectEntitiesCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

		[DisplayName("ReselectEntities")]
		public ICommand ReselectEntitiesCommand
		{
			get
			{
				return m_ReselectEntitiesCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => ReselectEntitiesCommand = v);
				}
				ICommand oldValue = m_ReselectEntitiesCommand;
				if (oldValue != value)
				{
					m_ReselectEntitiesCommand = value;
					RaisePropertyChanged("ReselectEntitiesCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

		[DisplayName("SelectAssociativePointsLevel")]
		public ICommand SelectAssociativePointsLevelCommand
		{
			get
			{
				return m_SelectAssociativePointsLevelCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => SelectAssociativePointsLevelCommand = v);
				}
				ICommand oldValue = m_SelectAssociativePointsLevelCommand;
				if (oldValue != value)
				{
					m_SelectAssociativePointsLevelCommand = value;
					RaisePropertyChanged("SelectAssociativePointsLevelCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

		[DisplayName("SelectPlugsLevel")]
		public ICommand SelectPlugsLevelCommand
		{
			get
			{
				return m_SelectPlugsLevelCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => SelectPlugsLevelCommand = v);
				}
				ICommand oldValue = m_SelectPlugsLevelCommand;
				if (oldValue != value)
				{
					m_SelectPlugsLevelCommand = value;
					RaisePropertyChanged("SelectPlugsLevelCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

		[DisplayName("SelectColor")]
		public ICommand SelectColorCommand
		{
			get
			{
				return m_SelectColorCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(v => SelectColorCommand = v);
				}
				ICommand oldValue = m_SelectColorCommand;
				if (oldValue != value)
				{
					m_SelectColorCommand = value;
					RaisePropertyChanged("SelectColorCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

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
				{
					RegisterCommandDestroyer(v => ListGotFocusCommand = v);
				}
				ICommand oldValue = m_ListGotFocusCommand;
				if (oldValue != value)
				{
					m_ListGotFocusCommand = value;
					RaisePropertyChanged("ListGotFocusCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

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
				{
					RegisterCommandDestroyer(v => ListLostFocusCommand = v);
				}
				ICommand oldValue = m_ListLostFocusCommand;
				if (oldValue != value)
				{
					m_ListLostFocusCommand = value;
					RaisePropertyChanged("ListLostFocusCommand");
					(oldValue as IDisposable)?.Dispose();
				}
			}
		}

		/// <summary>
		/// Outer disposal uses the same order as the nested wrappers: the flag is set at most once,
		/// and on the disposing path base.Dispose runs in finally.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool A_0)
		{
			if (A_0)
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
			}
			else
			{
				base.Dispose(false);
			}
		}

		// Each registers setting its property to null in the base's list of destroyers.
		private void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter) => RegisterBoolPropertyDestroyer(setter);
		/// <summary>
		/// Same forwarding for double and int values, used by MinimumRadius, MaximumRadius,
		/// AssociativePointsLevel and PlugsLevel.
		/// </summary>
		private void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter) => RegisterDoublePropertyDestroyer(setter);
		private void RegisterIntDestroyer(Action<EditableIntViewModel> setter) => RegisterIntPropertyDestroyer(setter);
	}
}

namespace App.NativeLayouts
{
	/// <summary>
	/// Size fixes the layout at 16 bytes while the single declared field covers only the first 8,
	/// so copies of and pointers to this struct span 16 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct exception_ptr
	{
		/// <summary>
		/// The only named field; it occupies the first 8 of the 16 bytes.
		/// </summary>
		private long ResultValue;

		[SpecialName]
		public static unsafe void CopyFrom(exception_ptr* A_0, exception_ptr* A_1)
		{
			// A null destination skips the copy; the source pointer is not checked here.
			if (A_0 != null)
			{
				Module1.__ExceptionPtrCopy((void*)A_0, (void*)A_1);
			}
		}

		[SpecialName]
		public static unsafe void Destroy(exception_ptr* _this)
		{
			// Passes the address through without a check, null included.
			Module1.__ExceptionPtrDestroy((void*)_this);
		}
	}
}

public sealed partial class WireframeManagerHandle : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe WireframeManagerHandle(void* p)
	{
		// The holder returned by Module1.NewHolder is the native allocation this object owns; get
		// and op_MemberSelection read the wrapped pointer back from its first 8 bytes.
		this.pPtr = (OnyxCell*)Module1.NewHolder(p);
	}

	/// <summary>
	/// Passed by ref to Module1.FreeHolder, so that call can write back to this field.
	/// </summary>
	private unsafe OnyxCell* pPtr;

	/// <summary>
	/// Both branches end in the same FreeHolder call; the flag only selects which private method
	/// runs.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool A_0)
	{
		if (A_0)
		{
			ReleaseOnDispose();
		}
		else
		{
			ReleaseOnFinalize();
		}
	}

	/// <summary>
	/// Reads the 8 bytes at the holder address as the wrapped pointer; for example, if the first
	/// slot holds 0x1000, that address is returned. KeepAlive after the read keeps this object
	/// reachable, so a finalizer cannot free the holder while it is being dereferenced.
	/// </summary>
	public unsafe IWireframeModifyAtIntersectionManager* get()
	{
		long num2 = *(long*)pPtr;
		GC.KeepAlive(this);
		return (IWireframeModifyAtIntersectionManager*)num2;
	}

	/// <summary>
	/// Runs the disposing path, then tells the runtime not to finalize this object, so the holder
	/// is not also released through the finalize path.
	/// </summary>
	public void Dispose()
	{
		Dispose(A_0: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Same read and KeepAlive as get; SpecialName marks it as an operator method.
	/// </summary>
	[SpecialName]
	public unsafe IWireframeModifyAtIntersectionManager* op_MemberSelection()
	{
		long num2 = *(long*)pPtr;
		GC.KeepAlive(this);
		return (IWireframeModifyAtIntersectionManager*)num2;
	}

	/// <summary>
	/// Hands the holder to Module1.ResetWireframeManager; the holder itself stays allocated and
	/// owned by this object.
	/// </summary>
	public unsafe void reset()
	{
		Module1.ResetWireframeManager(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Reached from Dispose(true).
	/// </summary>
	private unsafe void ReleaseOnDispose()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	/// <summary>
	/// Reached from Dispose(false).
	/// </summary>
	private unsafe void ReleaseOnFinalize()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}
}

public sealed partial class EntityHandleHolder : IDisposable
{
	/// <summary>
	/// Allocates the holder and stores the pointer it wraps in its first slot.
	/// </summary>
	public unsafe EntityHandleHolder(void* p)
	{
		// Same holder allocation as WireframeManagerHandle, typed as MapleChunk.
		this.pPtr = (MapleChunk*)Module1.NewHolder(p);
	}

	/// <summary>
	/// Written only by the constructor and through FreeHolder's by-ref parameter.
	/// </summary>
	private unsafe MapleChunk* pPtr;

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool A_0)
	{
		if (A_0)
		{
			ReleaseOnDispose();
		}
		else
		{
			ReleaseOnFinalize();
		}
	}

	/// <summary>
	/// Same order as the other handle: release, suppress finalization, then keep alive until the
	/// release has returned.
	/// </summary>
	public void Dispose()
	{
		Dispose(A_0: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Passes both the holder and the new handle layout to Module1.ResetEntityHandle, then keeps
	/// this object alive until that call returns.
	/// </summary>
	public unsafe void reset(NativeHandleLayout* ptr)
	{
		Module1.ResetEntityHandle(pPtr, ptr);
		GC.KeepAlive(this);
	}

	private unsafe void ReleaseOnDispose()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}

	private unsafe void ReleaseOnFinalize()
	{
		// Frees the native holder once.
		global::Module1.FreeHolder(ref this.pPtr);
	}
}
