/*
 * Backs the align-to-plane dialog with commands and editable fields whose actions go to the native
 * manager, reached through the base class's NativeModel. The constructor creates twelve commands
 * and six child view models, each through a private setter that registers a destroyer with the
 * base. Commands go through the combined command destroyer and the others through the property
 * destroyer list, so base disposal can later set each to null. Two commands take a string and
 * parse it into DefineAlignToPlaneBy or RectangularOrigin, the only properties here with public
 * setters. Disposal runs this class's override first, then the chain down to ViewModelBase4.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;

namespace JalnoNor.Interop
{
	public partial class SolidsAlignToPlaneManagerViewModel : DialogViewModelBase6
	{
		/// <summary>
		/// OnEnumDefineAlignToPlaneByCommand picks a mode from the member name in the command
		/// parameter; CreateWCS is 0 and TransformToPlane is 1, so the numeric string "1" also
		/// parses to TransformToPlane.
		/// </summary>
		public enum AlignToPlaneMode
		{
			CreateWCS,
			TransformToPlane
		}

		/// <summary>
		/// Ten origin choices, numbered from TopBackLeft = 0 to BottomCenter = 9 in declaration
		/// order; OnEnumRectangularOriginCommand maps a name such as "TopCenter" to 4.
		/// </summary>
		public enum RectangularOriginType
		{
			TopBackLeft,
			TopBackRight,
			TopFrontLeft,
			TopFrontRight,
			TopCenter,
			BottomBackLeft,
			BottomBackRight,
			BottomFrontLeft,
			BottomFrontRight,
			BottomCenter
		}

		/// <summary>
		/// Set by Dispose(true) and by DestroyMiscObjects; this class reads it only to avoid
		/// setting it a second time.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// The twelve command fields hold whatever the private setters were last given; base
		/// teardown sets each one to null through those same setters.
		/// </summary>
		private ICommand m_OKNewCommand;

		private ICommand m_EnumDefineAlignToPlaneByCommand;

		private ICommand m_SelectDestinationPlaneCommand;

		private ICommand m_ReselectTopFaceCommand;

		private ICommand m_ReselectEdgeCommand;

		private ICommand m_EnumRectangularOriginCommand;

		private ICommand m_PreviewCommand;

		private ICommand m_SelectGeometryCommand;

		private ICommand m_ReselectGeometryCommand;

		private ICommand m_RemoveGeometryCommand;

		private ICommand m_GeometryGotFocusCommand;

		private ICommand m_GeometryLostFocusCommand;

		/// <summary>
		/// The four editable strings, the geometry collection and the preview flag are built with
		/// their parameterless constructors and released through the base's property destroyer
		/// list.
		/// </summary>
		private EditableStringViewModel m_WCSName;

		private EditableStringViewModel m_DestinationPlaneName;

		private EditableStringViewModel m_TopFaceName;

		private EditableStringViewModel m_AlignmentEntityName;

		private EntityReferenceViewModelCollection m_AdditionalGeometryReferences;

		private EditableBoolViewModel m_Preview;

		public unsafe SolidsAlignToPlaneManagerViewModel(ISolidsAlignToPlaneManager* pNativeModel) : base(pNativeModel)
		{
			// OKNewCommand calls the same native OnOKCommand as the base class's OKCommand. Every
			// lambda reads NativeModel when it runs, so it uses the handle's current pointer
			// rather than one captured here.
			OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
			// The two generic commands pass their string parameter to a parse handler instead of
			// calling the native manager directly.
			EnumDefineAlignToPlaneByCommand = new ManagedUI.DelegateCommand<string>(value => OnEnumDefineAlignToPlaneByCommand(value));
			SelectDestinationPlaneCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectDestinationPlaneCommand());
			ReselectTopFaceCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectTopFaceCommand());
			ReselectEdgeCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectEdgeCommand());
			EnumRectangularOriginCommand = new ManagedUI.DelegateCommand<string>(value => OnEnumRectangularOriginCommand(value));
			PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
			SelectGeometryCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSelectGeometryCommand());
			ReselectGeometryCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectGeometryCommand());
			RemoveGeometryCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveGeometryCommand());
			GeometryGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnGeometryGotFocusCommand());
			GeometryLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnGeometryLostFocusCommand());
			// Each assignment also registers a destroyer, so the order here is the order in which
			// base teardown later sets them to null.
			WCSName = new EditableStringViewModel();
			DestinationPlaneName = new EditableStringViewModel();
			TopFaceName = new EditableStringViewModel();
			AlignmentEntityName = new EditableStringViewModel();
			// The host hands over no geometry of its own: the collection starts empty.
			AdditionalGeometryReferences = new EntityReferenceViewModelCollection();
			Preview = new EditableBoolViewModel();
		}

		/// <summary>
		/// Marks the view model disposed without releasing anything, the same step Dispose(true)
		/// takes.
		/// </summary>
		private void DestroyMiscObjects()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void LinkMiscObjects()
		{
		}

		[DisplayName("OKNew")]
		public ICommand OKNewCommand
		{
			get
			{
				return m_OKNewCommand;
			}
			private set
			{
				// Only a non-null command registers a destroyer. Each such call adds one more
				// entry to the base's combined command delegate. Extra null passes are harmless,
				// because they find the field already null.
				if (value != null)
				{
					RegisterCommandDestroyer(command => OKNewCommand = command);
				}
				ICommand oKNewCommand = m_OKNewCommand;
				if (oKNewCommand != value)
				{
					ICommand obj = oKNewCommand;
					m_OKNewCommand = value;
					// Listeners are told after the field changes and before the old command is
					// disposed, so bindings re-read the new value first.
					RaisePropertyChanged("OKNewCommand");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("EnumDefineAlignToPlaneBy")]
		public ICommand EnumDefineAlignToPlaneByCommand
		{
			get
			{
				return m_EnumDefineAlignToPlaneByCommand;
			}
			private set
			{
				// Uses the same swap-then-dispose pattern as OKNewCommand; the command created in
				// the constructor is the one teardown later replaces with null.
				if (value != null)
				{
					RegisterCommandDestroyer(command => EnumDefineAlignToPlaneByCommand = command);
				}
				ICommand enumDefineAlignToPlaneByCommand = m_EnumDefineAlignToPlaneByCommand;
				if (enumDefineAlignToPlaneByCommand != value)
				{
					ICommand obj = enumDefineAlignToPlaneByCommand;
					m_EnumDefineAlignToPlaneByCommand = value;
					RaisePropertyChanged("EnumDefineAlignToPlaneByCommand");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("SelectDestinationPlane")]
		public ICommand SelectDestinationPlaneCommand
		{
			get
			{
				return m_SelectDestinationPlaneCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => SelectDestinationPlaneCommand = command);
				}
				ICommand selectDestinationPlaneCommand = m_SelectDestinationPlaneCommand;
				if (selectDestinationPlaneCommand != value)
				{
					ICommand obj = selectDestinationPlaneCommand;
					m_SelectDestinationPlaneCommand = value;
					RaisePropertyChanged("SelectDestinationPlaneCommand");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("ReselectTopFace")]
		public ICommand ReselectTopFaceCommand
		{
			get
			{
				return m_ReselectTopFaceCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => ReselectTopFaceCommand = command);
				}
				ICommand reselectTopFaceCommand = m_ReselectTopFaceCommand;
				if (reselectTopFaceCommand != value)
				{
					ICommand obj = reselectTopFaceCommand;
					m_ReselectTopFaceCommand = value;
					RaisePropertyChanged("ReselectTopFaceCommand");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("ReselectEdge")]
		public ICommand ReselectEdgeCommand
		{
			get
			{
				return m_ReselectEdgeCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => ReselectEdgeCommand = command);
				}
				ICommand reselectEdgeCommand = m_ReselectEdgeCommand;
				if (reselectEdgeCommand != value)
				{
					ICommand obj = reselectEdgeCommand;
					m_ReselectEdgeCommand = value;
					RaisePropertyChanged("ReselectEdgeCommand");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("EnumRectangularOrigin")]
		public ICommand EnumRectangularOriginCommand
		{
			get
			{
				return m_EnumRectangularOriginCommand;
			}
			private set
			{
				// The old generic command is disposed only if it implements IDisposable, since the
				// as-cast gives null otherwise and the call is skipped.
				if (value != null)
				{
					RegisterCommandDestroyer(command => EnumRectangularOriginCommand = command);
				}
				ICommand enumRectangularOriginCommand = m_EnumRectangularOriginCommand;
				if (enumRectangularOriginCommand != value)
				{
					ICommand obj = enumRectangularOriginCommand;
					m_EnumRectangularOriginCommand = value;
					RaisePropertyChanged("EnumRectangularOriginCommand");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("Preview")]
		public ICommand PreviewCommand
		{
			get
			{
				return m_PreviewCommand;
			}
			private set
			{
				// This is separate from the Preview property below: the command calls the native
				// OnPreviewCommand, while Preview holds an EditableBoolViewModel.
				if (value != null)
				{
					RegisterCommandDestroyer(command => PreviewCommand = command);
				}
				ICommand previewCommand = m_PreviewCommand;
				if (previewCommand != value)
				{
					ICommand obj = previewCommand;
					m_PreviewCommand = value;
					RaisePropertyChanged("PreviewCommand");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("SelectGeometry")]
		public ICommand SelectGeometryCommand
		{
			get
			{
				return m_SelectGeometryCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => SelectGeometryCommand = command);
				}
				ICommand selectGeometryCommand = m_SelectGeometryCommand;
				if (selectGeometryCommand != value)
				{
					ICommand obj = selectGeometryCommand;
					m_SelectGeometryCommand = value;
					RaisePropertyChanged("SelectGeometryCommand");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("ReselectGeometry")]
		public ICommand ReselectGeometryCommand
		{
			get
			{
				return m_ReselectGeometryCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => ReselectGeometryCommand = command);
				}
				ICommand reselectGeometryCommand = m_ReselectGeometryCommand;
				if (reselectGeometryCommand != value)
				{
					ICommand obj = reselectGeometryCommand;
					m_ReselectGeometryCommand = value;
					RaisePropertyChanged("ReselectGeometryCommand");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("RemoveGeometry")]
		public ICommand RemoveGeometryCommand
		{
			get
			{
				return m_RemoveGeometryCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => RemoveGeometryCommand = command);
				}
				ICommand removeGeometryCommand = m_RemoveGeometryCommand;
				if (removeGeometryCommand != value)
				{
					ICommand obj = removeGeometryCommand;
					m_RemoveGeometryCommand = value;
					RaisePropertyChanged("RemoveGeometryCommand");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("GeometryGotFocus")]
		public ICommand GeometryGotFocusCommand
		{
			get
			{
				return m_GeometryGotFocusCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => GeometryGotFocusCommand = command);
				}
				ICommand geometryGotFocusCommand = m_GeometryGotFocusCommand;
				if (geometryGotFocusCommand != value)
				{
					ICommand obj = geometryGotFocusCommand;
					m_GeometryGotFocusCommand = value;
					RaisePropertyChanged("GeometryGotFocusCommand");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("GeometryLostFocus")]
		public ICommand GeometryLostFocusCommand
		{
			get
			{
				return m_GeometryLostFocusCommand;
			}
			private set
			{
				// Paired with GeometryGotFocusCommand; each forwards one focus change of the
				// geometry field to the native manager and keeps no managed state.
				if (value != null)
				{
					RegisterCommandDestroyer(command => GeometryLostFocusCommand = command);
				}
				ICommand geometryLostFocusCommand = m_GeometryLostFocusCommand;
				if (geometryLostFocusCommand != value)
				{
					ICommand obj = geometryLostFocusCommand;
					m_GeometryLostFocusCommand = value;
					RaisePropertyChanged("GeometryLostFocusCommand");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableStringViewModel WCSName
		{
			get
			{
				// The getter copies the field into a local before GC.KeepAlive, so the returned
				// object is read while this view model is still reachable.
				EditableStringViewModel wCSName = m_WCSName;
				GC.KeepAlive(this);
				return wCSName;
			}
			private set
			{
				// String properties register through RegisterStringPropertyDestroyer, which
				// appends to a list instead of combining delegates; teardown calls each entry with
				// null through DynamicInvoke.
				if (value != null)
				{
					RegisterStringPropertyDestroyer(viewModel => WCSName = viewModel);
				}
				EditableStringViewModel editableStringViewModel = m_WCSName;
				// The comparison is by reference: assigning the same EditableStringViewModel again
				// neither raises PropertyChanged nor disposes it.
				if (editableStringViewModel != value)
				{
					EditableStringViewModel obj = editableStringViewModel;
					m_WCSName = value;
					RaisePropertyChanged("WCSName");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableStringViewModel DestinationPlaneName
		{
			get
			{
				EditableStringViewModel destinationPlaneName = m_DestinationPlaneName;
				GC.KeepAlive(this);
				return destinationPlaneName;
			}
			private set
			{
				if (value != null)
				{
					RegisterStringPropertyDestroyer(viewModel => DestinationPlaneName = viewModel);
				}
				EditableStringViewModel editableStringViewModel = m_DestinationPlaneName;
				if (editableStringViewModel != value)
				{
					EditableStringViewModel obj = editableStringViewModel;
					m_DestinationPlaneName = value;
					RaisePropertyChanged("DestinationPlaneName");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableStringViewModel TopFaceName
		{
			get
			{
				EditableStringViewModel topFaceName = m_TopFaceName;
				GC.KeepAlive(this);
				return topFaceName;
			}
			private set
			{
				if (value != null)
				{
					RegisterStringPropertyDestroyer(viewModel => TopFaceName = viewModel);
				}
				EditableStringViewModel editableStringViewModel = m_TopFaceName;
				if (editableStringViewModel != value)
				{
					EditableStringViewModel obj = editableStringViewModel;
					m_TopFaceName = value;
					RaisePropertyChanged("TopFaceName");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableStringViewModel AlignmentEntityName
		{
			get
			{
				EditableStringViewModel alignmentEntityName = m_AlignmentEntityName;
				GC.KeepAlive(this);
				return alignmentEntityName;
			}
			private set
			{
				if (value != null)
				{
					RegisterStringPropertyDestroyer(viewModel => AlignmentEntityName = viewModel);
				}
				EditableStringViewModel editableStringViewModel = m_AlignmentEntityName;
				if (editableStringViewModel != value)
				{
					EditableStringViewModel obj = editableStringViewModel;
					m_AlignmentEntityName = value;
					RaisePropertyChanged("AlignmentEntityName");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EntityReferenceViewModelCollection AdditionalGeometryReferences
		{
			get
			{
				EntityReferenceViewModelCollection additionalGeometryReferences = m_AdditionalGeometryReferences;
				GC.KeepAlive(this);
				return additionalGeometryReferences;
			}
			private set
			{
				if (value != null)
				{
					// Uses the collection overload, so the stored delegate takes an
					// EntityReferenceViewModelCollection; the null passed at teardown fits that
					// reference parameter.
					RegisterCollectionPropertyDestroyer(collection => AdditionalGeometryReferences = collection);
				}
				EntityReferenceViewModelCollection entityReferenceViewModelCollection = m_AdditionalGeometryReferences;
				if (entityReferenceViewModelCollection != value)
				{
					EntityReferenceViewModelCollection obj = entityReferenceViewModelCollection;
					m_AdditionalGeometryReferences = value;
					RaisePropertyChanged("AdditionalGeometryReferences");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel Preview
		{
			get
			{
				EditableBoolViewModel preview = m_Preview;
				GC.KeepAlive(this);
				return preview;
			}
			private set
			{
				if (value != null)
				{
					// Registered like the others; at teardown the null pass disposes the
					// EditableBoolViewModel if it implements IDisposable.
					RegisterBoolPropertyDestroyer(viewModel => Preview = viewModel);
				}
				EditableBoolViewModel editableBoolViewModel = m_Preview;
				if (editableBoolViewModel != value)
				{
					EditableBoolViewModel obj = editableBoolViewModel;
					m_Preview = value;
					RaisePropertyChanged("Preview");
					(obj as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		private void OnEnumDefineAlignToPlaneByCommand(string? value)
		{
			// Enum.Parse accepts a case-sensitive member name or a numeric string:
			// "TransformToPlane" or "1" gives TransformToPlane, and "5" parses to an undefined
			// value. A null value throws ArgumentNullException and an unknown name throws
			// ArgumentException, leaving the property unchanged.
			DefineAlignToPlaneBy = (AlignToPlaneMode)Enum.Parse(typeof(AlignToPlaneMode), value);
			GC.KeepAlive(this);
		}

		private void OnEnumRectangularOriginCommand(string? value)
		{
			// Parses the same way as the handler above: "BottomFrontLeft" gives 7, and assigning
			// through RectangularOrigin raises PropertyChanged.
			RectangularOrigin = (RectangularOriginType)Enum.Parse(typeof(RectangularOriginType), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// The disposing path sets m_IsDisposed and then, in a finally block, passes true down.
			// DialogViewModelBase6 and ViewModelBase4 then release commands, properties and native
			// handles even if the try part throws.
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
					base.Dispose(A_0: true);
				}
				return;
			}
			// With false, this class does nothing; the base chain receives false, and
			// ViewModelBase4 does nothing with it either.
			try
			{
			}
			finally
			{
				base.Dispose(A_0: false);
			}
		}

		/// <summary>
		/// Starts at CreateWCS, the default value 0, until a parse command or a direct set changes
		/// it.
		/// </summary>
		private AlignToPlaneMode m_DefineAlignToPlaneBy;

		public AlignToPlaneMode DefineAlignToPlaneBy
		{
			get { return m_DefineAlignToPlaneBy; }
			// Raises PropertyChanged on every set, even when the value is unchanged, unlike the
			// object-valued setters above.
			set { m_DefineAlignToPlaneBy = value; RaisePropertyChanged("DefineAlignToPlaneBy"); }
		}

		/// <summary>
		/// Starts at TopBackLeft, the default value 0.
		/// </summary>
		private RectangularOriginType m_RectangularOrigin;

		public RectangularOriginType RectangularOrigin
		{
			get { return m_RectangularOrigin; }
			set { m_RectangularOrigin = value; RaisePropertyChanged("RectangularOrigin"); }
		}
	}
}
