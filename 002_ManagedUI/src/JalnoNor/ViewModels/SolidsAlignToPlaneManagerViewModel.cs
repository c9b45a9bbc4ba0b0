/*
 * Exposes a set of ICommand properties, editable sub-view-models, two enum-valued settings and one
 * teardown method per member. Each Destroy…Property method retires its member in the same order.
 * It sets m_InPropertyDestroyer, nulls the field, raises PropertyChanged so bound views re-read
 * null, and only then disposes the old instance. Two string-argument handlers parse an enum name
 * and store it through the DefineAlignToPlaneBy or RectangularOrigin setters, which notify
 * bindings on every assignment. Dispose records the disposed state on the explicit path and always
 * hands over to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Input;


using ManagedUI.Interop;

using MCCoreBase.ViewModels.Entity;
namespace JalnoNor.ViewModels
{
	public partial class SolidsAlignToPlaneManagerViewModel : DialogCommandsViewModel3
	{
		/// <summary>
		/// Set only when Dispose runs with disposing true; the finalizer path leaves it false.
		/// </summary>
		private bool m_IsDisposed;
		/// <summary>
		/// Backing fields for the command properties; each is returned by its getter and cleared by
		/// its matching Destroy…Property method.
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
		/// Editable sub-view-models; each Destroy method announces its change under the field name
		/// without the m_ prefix, for example m_WCSName as WCSName.
		/// </summary>
		private EditableStringViewModel m_WCSName;
		private EditableStringViewModel m_DestinationPlaneName;
		private EditableStringViewModel m_TopFaceName;
		private EditableStringViewModel m_AlignmentEntityName;
		/// <summary>
		/// DestroyAdditionalGeometryReferencesProperty disposes this collection.
		/// </summary>
		private EntityReferenceViewModelCollection m_AdditionalGeometryReferences;
		/// <summary>
		/// Editable flag, separate from PreviewCommand; DestroyPreviewProperty disposes it.
		/// </summary>
		private EditableBoolViewModel m_Preview;

		[DisplayName( "OKNewCommand" )]
		public ICommand OKNewCommand
		{
			get
			{
				// Returns null once DestroyOKNewCommandProperty has run, so bound controls see no
				// command afterwards.
				return m_OKNewCommand;
			}
		}

		private void DestroyOKNewCommandProperty()
		{
			// Set before the field is cleared and the change is announced.
			m_InPropertyDestroyer = true;
			// Holds the old command so it can still be disposed after the field stops referring to
			// it.
			ICommand toDispose = m_OKNewCommand;
			m_OKNewCommand = null;
			// Raised after nulling, so a binding that re-reads OKNewCommand gets null rather than
			// an object about to be disposed.
			RaisePropertyChanged( "OKNewCommand" );

			// ICommand does not derive from IDisposable, so only implementations that also
			// implement it are disposed; the others are just dropped.
			IDisposable disposable = toDispose as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}

			// Keeps this instance reachable until the end of teardown, so the garbage collector
			// cannot treat it as dead partway through the method.
			GC.KeepAlive( this );
		}

		[DisplayName( "EnumDefineAlignToPlaneByCommand" )]
		public ICommand EnumDefineAlignToPlaneByCommand
		{
			get
			{
				return m_EnumDefineAlignToPlaneByCommand;
			}
		}

		/// <summary>
		/// Same flag, clear, notify, then dispose order as DestroyOKNewCommandProperty.
		/// </summary>
		private void DestroyEnumDefineAlignToPlaneByCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand toDispose = m_EnumDefineAlignToPlaneByCommand;
			m_EnumDefineAlignToPlaneByCommand = null;
			RaisePropertyChanged( "EnumDefineAlignToPlaneByCommand" );

			IDisposable disposable = toDispose as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}

			GC.KeepAlive( this );
		}

		[DisplayName( "SelectDestinationPlaneCommand" )]
		public ICommand SelectDestinationPlaneCommand
		{
			get
			{
				return m_SelectDestinationPlaneCommand;
			}
		}

		/// <summary>
		/// Same teardown order, applied to SelectDestinationPlaneCommand.
		/// </summary>
		private void DestroySelectDestinationPlaneCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand toDispose = m_SelectDestinationPlaneCommand;
			m_SelectDestinationPlaneCommand = null;
			RaisePropertyChanged( "SelectDestinationPlaneCommand" );

			IDisposable disposable = toDispose as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}

			GC.KeepAlive( this );
		}

		[DisplayName( "ReselectTopFaceCommand" )]
		public ICommand ReselectTopFaceCommand
		{
			get
			{
				return m_ReselectTopFaceCommand;
			}
		}

		private void DestroyReselectTopFaceCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand toDispose = m_ReselectTopFaceCommand;
			m_ReselectTopFaceCommand = null;
			RaisePropertyChanged( "ReselectTopFaceCommand" );

			IDisposable disposable = toDispose as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}

			GC.KeepAlive( this );
		}

		[DisplayName( "ReselectEdgeCommand" )]
		public ICommand ReselectEdgeCommand
		{
			get
			{
				return m_ReselectEdgeCommand;
			}
		}

		private void DestroyReselectEdgeCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand toDispose = m_ReselectEdgeCommand;
			m_ReselectEdgeCommand = null;
			RaisePropertyChanged( "ReselectEdgeCommand" );

			IDisposable disposable = toDispose as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}

			GC.KeepAlive( this );
		}

		[DisplayName( "EnumRectangularOriginCommand" )]
		public ICommand EnumRectangularOriginCommand
		{
			get
			{
				return m_EnumRectangularOriginCommand;
			}
		}

		/// <summary>
		/// Same teardown order, applied to EnumRectangularOriginCommand.
		/// </summary>
		private void DestroyEnumRectangularOriginCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand toDispose = m_EnumRectangularOriginCommand;
			m_EnumRectangularOriginCommand = null;
			RaisePropertyChanged( "EnumRectangularOriginCommand" );

			IDisposable disposable = toDispose as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}

			GC.KeepAlive( this );
		}

		[DisplayName( "PreviewCommand" )]
		public ICommand PreviewCommand
		{
			get
			{
				return m_PreviewCommand;
			}
		}

		private void DestroyPreviewCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand toDispose = m_PreviewCommand;
			m_PreviewCommand = null;
			RaisePropertyChanged( "PreviewCommand" );

			IDisposable disposable = toDispose as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}

			GC.KeepAlive( this );
		}

		[DisplayName( "SelectGeometryCommand" )]
		public ICommand SelectGeometryCommand
		{
			get
			{
				return m_SelectGeometryCommand;
			}
		}

		private void DestroySelectGeometryCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand toDispose = m_SelectGeometryCommand;
			m_SelectGeometryCommand = null;
			RaisePropertyChanged( "SelectGeometryCommand" );

			IDisposable disposable = toDispose as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}

			GC.KeepAlive( this );
		}

		[DisplayName( "ReselectGeometryCommand" )]
		public ICommand ReselectGeometryCommand
		{
			get
			{
				return m_ReselectGeometryCommand;
			}
		}

		private void DestroyReselectGeometryCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand toDispose = m_ReselectGeometryCommand;
			m_ReselectGeometryCommand = null;
			RaisePropertyChanged( "ReselectGeometryCommand" );

			IDisposable disposable = toDispose as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}

			GC.KeepAlive( this );
		}

		[DisplayName( "RemoveGeometryCommand" )]
		public ICommand RemoveGeometryCommand
		{
			get
			{
				return m_RemoveGeometryCommand;
			}
		}

		private void DestroyRemoveGeometryCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand toDispose = m_RemoveGeometryCommand;
			m_RemoveGeometryCommand = null;
			RaisePropertyChanged( "RemoveGeometryCommand" );

			IDisposable disposable = toDispose as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}

			GC.KeepAlive( this );
		}

		[DisplayName( "GeometryGotFocusCommand" )]
		public ICommand GeometryGotFocusCommand
		{
			get
			{
				return m_GeometryGotFocusCommand;
			}
		}

		/// <summary>
		/// Focus commands are torn down like the others; the got-focus and lost-focus commands each
		/// have their own method.
		/// </summary>
		private void DestroyGeometryGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand toDispose = m_GeometryGotFocusCommand;
			m_GeometryGotFocusCommand = null;
			RaisePropertyChanged( "GeometryGotFocusCommand" );

			IDisposable disposable = toDispose as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}

			GC.KeepAlive( this );
		}

		[DisplayName( "GeometryLostFocusCommand" )]
		public ICommand GeometryLostFocusCommand
		{
			get
			{
				return m_GeometryLostFocusCommand;
			}
		}

		private void DestroyGeometryLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand toDispose = m_GeometryLostFocusCommand;
			m_GeometryLostFocusCommand = null;
			RaisePropertyChanged( "GeometryLostFocusCommand" );

			IDisposable disposable = toDispose as IDisposable;
			if ( disposable != null )
			{
				disposable.Dispose();
			}

			GC.KeepAlive( this );
		}

		private void DestroyWCSNameProperty()
		{
			m_InPropertyDestroyer = true;
			EditableStringViewModel toDispose = m_WCSName;
			m_WCSName = null;
			RaisePropertyChanged( "WCSName" );

			// The field is typed as a disposable view model, so no cast is needed. On a second
			// call the field is already null: the change is still raised, but nothing is disposed.
			if ( toDispose != null )
			{
				toDispose.Dispose();
			}

			GC.KeepAlive( this );
		}

		private void DestroyDestinationPlaneNameProperty()
		{
			m_InPropertyDestroyer = true;
			EditableStringViewModel toDispose = m_DestinationPlaneName;
			m_DestinationPlaneName = null;
			RaisePropertyChanged( "DestinationPlaneName" );

			if ( toDispose != null )
			{
				toDispose.Dispose();
			}

			GC.KeepAlive( this );
		}

		private void DestroyTopFaceNameProperty()
		{
			m_InPropertyDestroyer = true;
			EditableStringViewModel toDispose = m_TopFaceName;
			m_TopFaceName = null;
			RaisePropertyChanged( "TopFaceName" );

			if ( toDispose != null )
			{
				toDispose.Dispose();
			}

			GC.KeepAlive( this );
		}

		private void DestroyAlignmentEntityNameProperty()
		{
			m_InPropertyDestroyer = true;
			EditableStringViewModel toDispose = m_AlignmentEntityName;
			m_AlignmentEntityName = null;
			RaisePropertyChanged( "AlignmentEntityName" );

			if ( toDispose != null )
			{
				toDispose.Dispose();
			}

			GC.KeepAlive( this );
		}

		public EntityReferenceViewModelCollection AdditionalGeometryReferences
		{
			get
			{
				return m_AdditionalGeometryReferences;
			}
		}

		/// <summary>
		/// The collection gets the same treatment: bindings see null before the collection itself
		/// is disposed.
		/// </summary>
		private void DestroyAdditionalGeometryReferencesProperty()
		{
			m_InPropertyDestroyer = true;
			EntityReferenceViewModelCollection toDispose = m_AdditionalGeometryReferences;
			m_AdditionalGeometryReferences = null;
			RaisePropertyChanged( "AdditionalGeometryReferences" );

			if ( toDispose != null )
			{
				toDispose.Dispose();
			}

			GC.KeepAlive( this );
		}

		private void DestroyPreviewProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel toDispose = m_Preview;
			m_Preview = null;
			RaisePropertyChanged( "Preview" );

			if ( toDispose != null )
			{
				toDispose.Dispose();
			}

			GC.KeepAlive( this );
		}


		/// <summary>
		/// CreateWCS is 0 and TransformToPlane is 1. An unset m_DefineAlignToPlaneBy therefore
		/// reads as CreateWCS.
		/// </summary>
		public enum AlignToPlaneMode
		{
			CreateWCS,
			TransformToPlane,
		}

		/// <summary>
		/// Ten members, numbered 0 to 9 in declaration order, with TopBackLeft as the zero default
		/// of m_RectangularOrigin. Reordering changes both that default and what numeric strings
		/// parse to.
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

		private void OnEnumDefineAlignToPlaneByCommand( string value )
		{
			// Enum.Parse is case-sensitive here. "TransformToPlane" gives 1, "transformtoplane"
			// throws ArgumentException, and null throws ArgumentNullException. A numeric string
			// also parses: "1" gives TransformToPlane, and "7" is accepted as an undefined value.
			DefineAlignToPlaneBy = (AlignToPlaneMode)Enum.Parse( typeof(AlignToPlaneMode), value );
			GC.KeepAlive( this );
		}

		private void OnEnumRectangularOriginCommand( string value )
		{
			// Example: "BottomCenter" sets RectangularOrigin to 9, and the setter then raises
			// PropertyChanged.
			RectangularOrigin = (RectangularOriginType)Enum.Parse( typeof(RectangularOriginType), value );
			GC.KeepAlive( this );
		}

		protected override void Dispose(  [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			try
			{
				// When disposing is false this block is skipped and only the base class runs.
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
				// Placed in finally so the base cleanup runs even if the block above throws.
				base.Dispose( disposing );
			}
		} // Dispose

		private AlignToPlaneMode m_DefineAlignToPlaneBy;

		public AlignToPlaneMode DefineAlignToPlaneBy
		{
			get { return m_DefineAlignToPlaneBy; }
			set
			{
				// No equality check, so assigning the current value still raises PropertyChanged.
				m_DefineAlignToPlaneBy = value;
				RaisePropertyChanged("DefineAlignToPlaneBy");
			}
		}

		private RectangularOriginType m_RectangularOrigin;

		public RectangularOriginType RectangularOrigin
		{
			get { return m_RectangularOrigin; }
			set
			{
				// Same unconditional notification as DefineAlignToPlaneBy.
				m_RectangularOrigin = value;
				RaisePropertyChanged("RectangularOrigin");
			}
		}
	} // class SolidsAlignToPlaneManagerViewModel
} // namespace JalnoNor.ViewModels
