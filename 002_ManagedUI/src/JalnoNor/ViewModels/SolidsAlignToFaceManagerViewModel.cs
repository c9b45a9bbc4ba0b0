/*
 * Backs an align-to-face dialog with eight commands, source and target solid parameter view
 * models, a collection of additional geometry references and two enum choices. Each enum command
 * handler parses a string into its enum and assigns it through a setter that raises
 * PropertyChanged. Each owned member has a destroyer that clears the field, raises PropertyChanged
 * under the property's name and then disposes the old value, following the base class pattern.
 * Dispose marks the object and always passes control to the base class in a finally block.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;

namespace JalnoNor.ViewModels
{
	public class SolidsAlignToFaceManagerViewModel : SolidsAlignToFaceManagerViewModel2
	{
		#region IDisposable Support

		/// <summary>
		/// Set only on the first call with disposing true. Later calls skip the assignment but
		/// still reach base.Dispose.
		/// </summary>
		private bool m_IsDisposed = false; // To detect redundant calls 
        		
		///<summary>
		/// This method frees all resources in this object.
		///</summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( bool disposing ) // true when disposing, false when finalizing
		{
			// The finally blocks make sure that base cleanup runs on both the disposing and the
			// finalizing path.
			if ( disposing )
			{
				try
				{
					if ( !m_IsDisposed )
					{
						m_IsDisposed = true;
					}
				}
				finally{ base.Dispose( disposing ); }
			
			}
			else
			{
				try
				{
				}
				finally{ base.Dispose( disposing ); }
			
			}
		}
		#endregion

		#region OKNewCommand Property

		private ICommand m_OKNewCommand;
				
		[DisplayName("OKNewCommand")]
		public ICommand OKNewCommand => m_OKNewCommand;
		#endregion

		private void DestroyOKNewCommandProperty()
		{
		    m_InPropertyDestroyer = true;
		    // The old command is captured before the field is cleared, so listeners see null
		    // before the command is disposed.
		    ICommand oldProperty = m_OKNewCommand;
		    m_OKNewCommand = null;
		    RaisePropertyChanged("OKNewCommand");
		    // The 'as' cast yields null for commands that do not implement IDisposable; those
		    // commands are only dropped after the notification.
		    var destroyObject = oldProperty as IDisposable;
		    if(destroyObject != null) destroyObject.Dispose();
		}

		#region EnumCreateResultByCommand Property

		private ICommand m_EnumCreateResultByCommand;
				
		[DisplayName("EnumCreateResultByCommand")]
		public ICommand EnumCreateResultByCommand => m_EnumCreateResultByCommand;
		#endregion

		private void DestroyEnumCreateResultByCommandProperty()
		{
		    m_InPropertyDestroyer = true;
		    ICommand oldProperty = m_EnumCreateResultByCommand;
		    m_EnumCreateResultByCommand = null;
		    RaisePropertyChanged("EnumCreateResultByCommand");
		    var destroyObject = oldProperty as IDisposable;
		    if(destroyObject != null) destroyObject.Dispose();
		}

		#region EnumAlignBodiesByCommand Property

		private ICommand m_EnumAlignBodiesByCommand;
				
		[DisplayName("EnumAlignBodiesByCommand")]
		public ICommand EnumAlignBodiesByCommand => m_EnumAlignBodiesByCommand;
		#endregion

		private void DestroyEnumAlignBodiesByCommandProperty()
		{
		    m_InPropertyDestroyer = true;
		    ICommand oldProperty = m_EnumAlignBodiesByCommand;
		    m_EnumAlignBodiesByCommand = null;
		    RaisePropertyChanged("EnumAlignBodiesByCommand");
		    var destroyObject = oldProperty as IDisposable;
		    if(destroyObject != null) destroyObject.Dispose();
		}

		#region SelectGeometryCommand Property

		private ICommand m_SelectGeometryCommand;
				
		[DisplayName("SelectGeometryCommand")]
		public ICommand SelectGeometryCommand => m_SelectGeometryCommand;
		#endregion

		private void DestroySelectGeometryCommandProperty()
		{
		    m_InPropertyDestroyer = true;
		    ICommand oldProperty = m_SelectGeometryCommand;
		    m_SelectGeometryCommand = null;
		    RaisePropertyChanged("SelectGeometryCommand");
		    var destroyObject = oldProperty as IDisposable;
		    if(destroyObject != null) destroyObject.Dispose();
		}

		#region ReselectGeometryCommand Property

		private ICommand m_ReselectGeometryCommand;
				
		[DisplayName("ReselectGeometryCommand")]
		public ICommand ReselectGeometryCommand => m_ReselectGeometryCommand;
		#endregion

		private void DestroyReselectGeometryCommandProperty()
		{
		    m_InPropertyDestroyer = true;
		    ICommand oldProperty = m_ReselectGeometryCommand;
		    m_ReselectGeometryCommand = null;
		    RaisePropertyChanged("ReselectGeometryCommand");
		    var destroyObject = oldProperty as IDisposable;
		    if(destroyObject != null) destroyObject.Dispose();
		}

		#region RemoveGeometryCommand Property

		private ICommand m_RemoveGeometryCommand;
				
		[DisplayName("RemoveGeometryCommand")]
		public ICommand RemoveGeometryCommand => m_RemoveGeometryCommand;
		#endregion

		private void DestroyRemoveGeometryCommandProperty()
		{
		    m_InPropertyDestroyer = true;
		    ICommand oldProperty = m_RemoveGeometryCommand;
		    m_RemoveGeometryCommand = null;
		    RaisePropertyChanged("RemoveGeometryCommand");
		    var destroyObject = oldProperty as IDisposable;
		    if(destroyObject != null) destroyObject.Dispose();
		}

		#region GeometryGotFocusCommand Property

		private ICommand m_GeometryGotFocusCommand;
				
		[DisplayName("GeometryGotFocusCommand")]
		public ICommand GeometryGotFocusCommand => m_GeometryGotFocusCommand;
		#endregion

		private void DestroyGeometryGotFocusCommandProperty()
		{
		    m_InPropertyDestroyer = true;
		    ICommand oldProperty = m_GeometryGotFocusCommand;
		    m_GeometryGotFocusCommand = null;
		    RaisePropertyChanged("GeometryGotFocusCommand");
		    var destroyObject = oldProperty as IDisposable;
		    if(destroyObject != null) destroyObject.Dispose();
		}

		#region GeometryLostFocusCommand Property

		private ICommand m_GeometryLostFocusCommand;
				
		[DisplayName("GeometryLostFocusCommand")]
		public ICommand GeometryLostFocusCommand => m_GeometryLostFocusCommand;
		#endregion

		private void DestroyGeometryLostFocusCommandProperty()
		{
		    m_InPropertyDestroyer = true;
		    ICommand oldProperty = m_GeometryLostFocusCommand;
		    m_GeometryLostFocusCommand = null;
		    RaisePropertyChanged("GeometryLostFocusCommand");
		    var destroyObject = oldProperty as IDisposable;
		    if(destroyObject != null) destroyObject.Dispose();
		}

		/// <summary>
		/// The notification name is SourceBody even though the field is private.
		/// </summary>
		private SolidsAlignToFaceSolidParametersViewModel m_SourceBody;

		private void DestroySourceBodyProperty()
		{
		    m_InPropertyDestroyer = true;
		    SolidsAlignToFaceSolidParametersViewModel oldProperty = m_SourceBody;
		    m_SourceBody = null;
		    RaisePropertyChanged("SourceBody");
		    // The parameter view model type has its own Dispose, so no cast is needed. A null
		    // field skips the call, so a repeated destroy only raises another notification.
		    if(oldProperty != null) oldProperty.Dispose();
		}

		private SolidsAlignToFaceSolidParametersViewModel m_TargetBody;

		private void DestroyTargetBodyProperty()
		{
		    m_InPropertyDestroyer = true;
		    SolidsAlignToFaceSolidParametersViewModel oldProperty = m_TargetBody;
		    m_TargetBody = null;
		    RaisePropertyChanged("TargetBody");
		    if(oldProperty != null) oldProperty.Dispose();
		}

		#region AdditionalGeometryReferences Property

		private EntityReferenceViewModelCollection m_AdditionalGeometryReferences;
				
		public EntityReferenceViewModelCollection AdditionalGeometryReferences => m_AdditionalGeometryReferences;
		#endregion

		/// <summary>
		/// Clears the collection and disposes it in the same order as the other destroyers: clear
		/// the field, notify, then dispose.
		/// </summary>
		private void DestroyAdditionalGeometryReferencesProperty()
		{
		    m_InPropertyDestroyer = true;
			EntityReferenceViewModelCollection oldProperty = m_AdditionalGeometryReferences;
		    m_AdditionalGeometryReferences = null;
		    RaisePropertyChanged("AdditionalGeometryReferences");
		    if (oldProperty != null) oldProperty.Dispose();
		}

		#region CreateResultBy Property

		/// <summary>
		/// The explicit values keep int casts stable. Because the backing field starts at 0,
		/// CreateResultBy defaults to Move.
		/// </summary>
		public enum ResultMethod
		{
			Move = 0,
			Copy = 1
		}
		
		private void OnEnumCreateResultByCommand(string value)
		{
			// Parses by name using the current value's runtime type; for example, "Copy" gives
			// ResultMethod.Copy (1). Enum.Parse also accepts numeric strings, so "1" gives Copy
			// and "7" is stored as an undefined value. It throws ArgumentNullException for null
			// and ArgumentException for an unknown name.
			CreateResultBy = (ResultMethod)Enum.Parse(CreateResultBy.GetType(), value);
		}
		#endregion

		#region AlignBodiesBy Property

		/// <summary>
		/// Because the backing field starts at 0, AlignBodiesBy defaults to Coincident.
		/// </summary>
		public enum AlignmentMode
		{
			Coincident = 0,
			Perpendicular = 1,
			Parallel = 2
		}
		
		private void OnEnumAlignBodiesByCommand(string value)
		{
			// Same parsing as the result handler; for example, "Parallel" gives
			// AlignmentMode.Parallel (2).
			AlignBodiesBy = (AlignmentMode)Enum.Parse(AlignBodiesBy.GetType(), value);
		}
		#endregion



		private AlignmentMode m_AlignBodiesBy;

		public AlignmentMode AlignBodiesBy
		{
			get { return m_AlignBodiesBy; }
			// Raises PropertyChanged on every assignment, even when the value has not changed.
			set
			{
				m_AlignBodiesBy = value;
				RaisePropertyChanged("AlignBodiesBy");
			}
		}

		private ResultMethod m_CreateResultBy;

		public ResultMethod CreateResultBy
		{
			get { return m_CreateResultBy; }
			// Like AlignBodiesBy, this setter notifies without comparing the new value to the old
			// one.
			set
			{
				m_CreateResultBy = value;
				RaisePropertyChanged("CreateResultBy");
			}
		}
	}
}
