using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
namespace JalnoNor.ViewModels 
{
	/// <summary>
	/// View model for the distance-and-angle chamfer dialog. It owns its command objects, editable
	/// option view models and the solid entity reference collection, and each is released by its
	/// matching Destroy method.
	/// </summary>
	public class SolidsChamferDistanceAndAngleManagerViewModel: OkCancelHelpViewModel
	{
		#region Constructors, Destructors

		private bool m_IsDisposed;

		/// <summary>
		/// Disposal runs in a try/finally so the base class always gets its Dispose call, even if
		/// the local teardown throws. The base is where the registered destroyers and the native
		/// handles are released.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing)
			{
				try
				{
					// The flag makes a second Dispose(true) leave local state alone, but the
					// finally still forwards to the base each time.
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
				// The finalizer path has no local state to release and only forwards to the base
				// with false.
				try
				{}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		#endregion

		#region Events

		#endregion Events

		#region Commands

        /// <summary>
        /// Gets the backing field for <see cref="PreviewCommand"/>.
        /// </summary>
        private ICommand m_PreviewCommand;
        /// <summary>
        /// Gets the public property <see cref="PreviewCommand"/>.
        /// </summary>
        [DisplayName("PreviewCommand")]
        public ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="PreviewCommand"/>.
        /// </summary>
        private void DestroyPreviewCommandProperty()
        {
            // This setter marks that a destroy is in progress before the field is cleared.
            // Handlers reached through the change notification can check the flag to tell teardown
            // apart from a normal value change.
            m_InPropertyDestroyer = true;
            ICommand value = m_PreviewCommand;
            // The field is nulled before the notification so bound listeners read null instead of
            // an object about to be disposed. The command is disposed only afterwards, so no
            // listener is left holding a live reference to a dead object.
            m_PreviewCommand = null;
            RaisePropertyChanged("PreviewCommand");
            // ICommand does not require IDisposable, so disposal happens only when the concrete
            // command implements it. Other commands are just dropped.
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            // This keeps the view model reachable until teardown finishes, so a finalizer cannot
            // run on it in the middle of a destroy.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="OKNewCommand"/>.
        /// </summary>
        private ICommand m_OKNewCommand;
        /// <summary>
        /// Gets the public property <see cref="OKNewCommand"/>.
        /// </summary>
        [DisplayName("OKNewCommand")]
        public ICommand OKNewCommand
        {
            get
            {
                return m_OKNewCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="OKNewCommand"/>.
        /// </summary>
        private void DestroyOKNewCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_OKNewCommand;
            m_OKNewCommand = null;
            RaisePropertyChanged("OKNewCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="OKRegenCommand"/>.
        /// </summary>
        private ICommand m_OKRegenCommand;
        /// <summary>
        /// Gets the public property <see cref="OKRegenCommand"/>.
        /// </summary>
        [DisplayName("OKRegenCommand")]
        public ICommand OKRegenCommand
        {
            get
            {
                return m_OKRegenCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="OKRegenCommand"/>.
        /// </summary>
        private void DestroyOKRegenCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_OKRegenCommand;
            m_OKRegenCommand = null;
            RaisePropertyChanged("OKRegenCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="RemoveSolidEntityCommand"/>.
        /// </summary>
        private ICommand m_RemoveSolidEntityCommand;
        /// <summary>
        /// Gets the public property <see cref="RemoveSolidEntityCommand"/>.
        /// </summary>
        [DisplayName("RemoveSolidEntityCommand")]
        public ICommand RemoveSolidEntityCommand
        {
            get
            {
                return m_RemoveSolidEntityCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="RemoveSolidEntityCommand"/>.
        /// </summary>
        private void DestroyRemoveSolidEntityCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_RemoveSolidEntityCommand;
            m_RemoveSolidEntityCommand = null;
            RaisePropertyChanged("RemoveSolidEntityCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="AddSelectionCommand"/>.
        /// </summary>
        private ICommand m_AddSelectionCommand;
        /// <summary>
        /// Gets the public property <see cref="AddSelectionCommand"/>.
        /// </summary>
        [DisplayName("AddSelectionCommand")]
        public ICommand AddSelectionCommand
        {
            get
            {
                return m_AddSelectionCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="AddSelectionCommand"/>.
        /// </summary>
        private void DestroyAddSelectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_AddSelectionCommand;
            m_AddSelectionCommand = null;
            RaisePropertyChanged("AddSelectionCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="ReselectAllCommand"/>.
        /// </summary>
        private ICommand m_ReselectAllCommand;
        /// <summary>
        /// Gets the public property <see cref="ReselectAllCommand"/>.
        /// </summary>
        [DisplayName("ReselectAllCommand")]
        public ICommand ReselectAllCommand
        {
            get
            {
                return m_ReselectAllCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="ReselectAllCommand"/>.
        /// </summary>
        private void DestroyReselectAllCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_ReselectAllCommand;
            m_ReselectAllCommand = null;
            RaisePropertyChanged("ReselectAllCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="SwitchReferenceFaceCommand"/>.
        /// </summary>
        private ICommand m_SwitchReferenceFaceCommand;
        /// <summary>
        /// Gets the public property <see cref="SwitchReferenceFaceCommand"/>.
        /// </summary>
        [DisplayName("SwitchReferenceFaceCommand")]
        public ICommand SwitchReferenceFaceCommand
        {
            get
            {
                return m_SwitchReferenceFaceCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="SwitchReferenceFaceCommand"/>.
        /// </summary>
        private void DestroySwitchReferenceFaceCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_SwitchReferenceFaceCommand;
            m_SwitchReferenceFaceCommand = null;
            RaisePropertyChanged("SwitchReferenceFaceCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="SwitchAllReferenceFacesCommand"/>.
        /// </summary>
        private ICommand m_SwitchAllReferenceFacesCommand;
        /// <summary>
        /// Gets the public property <see cref="SwitchAllReferenceFacesCommand"/>.
        /// </summary>
        [DisplayName("SwitchAllReferenceFacesCommand")]
        public ICommand SwitchAllReferenceFacesCommand
        {
            get
            {
                return m_SwitchAllReferenceFacesCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="SwitchAllReferenceFacesCommand"/>.
        /// </summary>
        private void DestroySwitchAllReferenceFacesCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_SwitchAllReferenceFacesCommand;
            m_SwitchAllReferenceFacesCommand = null;
            RaisePropertyChanged("SwitchAllReferenceFacesCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="ListGotFocusCommand"/>.
        /// </summary>
        private ICommand m_ListGotFocusCommand;
        /// <summary>
        /// Gets the public property <see cref="ListGotFocusCommand"/>.
        /// </summary>
        [DisplayName("ListGotFocusCommand")]
        public ICommand ListGotFocusCommand
        {
            get
            {
                return m_ListGotFocusCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="ListGotFocusCommand"/>.
        /// </summary>
        private void DestroyListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_ListGotFocusCommand;
            m_ListGotFocusCommand = null;
            RaisePropertyChanged("ListGotFocusCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="ListLostFocusCommand"/>.
        /// </summary>
        private ICommand m_ListLostFocusCommand;
        /// <summary>
        /// Gets the public property <see cref="ListLostFocusCommand"/>.
        /// </summary>
        [DisplayName("ListLostFocusCommand")]
        public ICommand ListLostFocusCommand
        {
            get
            {
                return m_ListLostFocusCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="ListLostFocusCommand"/>.
        /// </summary>
        private void DestroyListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_ListLostFocusCommand;
            m_ListLostFocusCommand = null;
            RaisePropertyChanged("ListLostFocusCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

		#endregion
		#region Properties

		/// <summary>
        /// Gets the backing field for the Preview property.
        /// </summary>
        private EditableBoolViewModel m_Preview;
		/// <summary>
        /// Backing method for destroying the Preview property.
        /// </summary>
        private void DestroyPreviewProperty()
        {
            // This follows the same order as the command destroyers: set the flag, clear the
            // field, notify, then dispose the old value. The null-conditional call covers a
            // property that was never created.
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_Preview;
            m_Preview = null;
            RaisePropertyChanged("Preview");
            value?.Dispose();
            GC.KeepAlive(this);
        }

		/// <summary>
        /// Gets the backing field for the PropagateAlongTangencies property.
        /// </summary>
        private EditableBoolViewModel m_PropagateAlongTangencies;
		/// <summary>
        /// Backing method for destroying the PropagateAlongTangencies property.
        /// </summary>
        private void DestroyPropagateAlongTangenciesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_PropagateAlongTangencies;
            m_PropagateAlongTangencies = null;
            RaisePropertyChanged("PropagateAlongTangencies");
            value?.Dispose();
            GC.KeepAlive(this);
        }

		/// <summary>
        /// Gets the backing field for the MiteredCorners property.
        /// </summary>
        private EditableBoolViewModel m_MiteredCorners;
		/// <summary>
        /// Backing method for destroying the MiteredCorners property.
        /// </summary>
        private void DestroyMiteredCornersProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_MiteredCorners;
            m_MiteredCorners = null;
            RaisePropertyChanged("MiteredCorners");
            value?.Dispose();
            GC.KeepAlive(this);
        }

		/// <summary>
        /// Gets the backing field for the Name property.
        /// </summary>
        private EditableStringViewModel m_Name;
		/// <summary>
        /// Backing method for destroying the Name property.
        /// </summary>
        private void DestroyNameProperty()
        {
            m_InPropertyDestroyer = true;
            EditableStringViewModel value = m_Name;
            m_Name = null;
            RaisePropertyChanged("Name");
            value?.Dispose();
            GC.KeepAlive(this);
        }

		/// <summary>
        /// Gets the backing field for the Distance property.
        /// </summary>
        private EditableDoubleViewModel m_Distance;
		/// <summary>
        /// Backing method for destroying the Distance property.
        /// </summary>
        private void DestroyDistanceProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel value = m_Distance;
            m_Distance = null;
            RaisePropertyChanged("Distance");
            value?.Dispose();
            GC.KeepAlive(this);
        }

		/// <summary>
        /// Gets the backing field for the Angle property.
        /// </summary>
        private EditableDoubleViewModel m_Angle;
		/// <summary>
        /// Backing method for destroying the Angle property.
        /// </summary>
        private void DestroyAngleProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel value = m_Angle;
            m_Angle = null;
            RaisePropertyChanged("Angle");
            value?.Dispose();
            GC.KeepAlive(this);
        }

		/// <summary>
        /// Gets the backing field for the DoNotCreateModelHistory property.
        /// </summary>
        private EditableBoolViewModel m_DoNotCreateModelHistory;
		/// <summary>
        /// Backing method for destroying the DoNotCreateModelHistory property.
        /// </summary>
        private void DestroyDoNotCreateModelHistoryProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_DoNotCreateModelHistory;
            m_DoNotCreateModelHistory = null;
            RaisePropertyChanged("DoNotCreateModelHistory");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Bindings read this collection directly. It becomes null once
        /// DestroySolidEntityReferencesProperty has run, so readers must allow for a null after
        /// disposal.
        /// </summary>
        public SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get
            {
                return m_SolidEntityReferences;
            }
        }
		/// <summary>
        /// Gets the backing field for <see cref="SolidEntityReferences"/>.
        /// </summary>
        private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
		/// <summary>
        /// Backing method for destroying <see cref="SolidEntityReferences"/>.
        /// </summary>
        private void DestroySolidEntityReferencesProperty()
        {
            // The collection wraps native reference data. It is disposed only after listeners have
            // seen the property change to null.
            m_InPropertyDestroyer = true;
            SolidEntityReferenceViewModelCollection value = m_SolidEntityReferences;
            m_SolidEntityReferences = null;
            RaisePropertyChanged("SolidEntityReferences");
            value?.Dispose();
            GC.KeepAlive(this);
        }
		#endregion
	}
}
namespace JalnoNor.ViewModels 
{
	/// <summary>
	/// This is the shared base for dialogs that expose OK, Cancel and Help commands. It adds those
	/// commands on top of the native-model base and forwards disposal to that base in the same way
	/// the derived dialogs do.
	/// </summary>
	public class DialogViewModelBase: NativeModelViewModelBase3, IDisposable
	{
		#region Constructors, Destructors

		private bool m_IsDisposed;

		/// <summary>
		/// The finally makes the base disposal run whether or not the local teardown throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing)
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
				try
				{}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		#endregion

		#region Events

		#endregion Events

		#region Commands

        /// <summary>
        /// Gets the backing field for <see cref="OKCommand"/>.
        /// </summary>
        private ICommand m_OKCommand;
        /// <summary>
        /// Gets the public property <see cref="OKCommand"/>.
        /// </summary>
        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="OKCommand"/>.
        /// </summary>
        private void DestroyOKCommandProperty()
        {
            // This follows the same flag, clear, notify, dispose order as the other command
            // destroyers. A command that does not implement IDisposable is only released, not
            // disposed.
            m_InPropertyDestroyer = true;
            ICommand value = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="CancelCommand"/>.
        /// </summary>
        private ICommand m_CancelCommand;
        /// <summary>
        /// Gets the public property <see cref="CancelCommand"/>.
        /// </summary>
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="CancelCommand"/>.
        /// </summary>
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="HelpCommand"/>.
        /// </summary>
        private ICommand m_HelpCommand;
        /// <summary>
        /// Gets the public property <see cref="HelpCommand"/>.
        /// </summary>
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="HelpCommand"/>.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

		#endregion
		#region Properties

		#endregion
	}
}
namespace JalnoNor.ViewModels 
{
	/// <summary>
	/// View model for the one-distance chamfer dialog. It is like the distance-and-angle one but
	/// has no Angle option and no reference-face switching commands. Its disposal forwards through
	/// DialogViewModelBase.
	/// </summary>
	public class SolidsChamferOneDistanceManagerViewModel: DialogViewModelBase
	{
		#region Constructors, Destructors

		private bool m_IsDisposed;

		/// <summary>
		/// The try/finally chain makes every level of the hierarchy get its Dispose call in turn.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing)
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
				try
				{}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		#endregion

		#region Events

		#endregion Events

		#region Commands

        /// <summary>
        /// Gets the backing field for <see cref="PreviewCommand"/>.
        /// </summary>
        private ICommand m_PreviewCommand;
        /// <summary>
        /// Gets the public property <see cref="PreviewCommand"/>.
        /// </summary>
        [DisplayName("PreviewCommand")]
        public ICommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="PreviewCommand"/>.
        /// </summary>
        private void DestroyPreviewCommandProperty()
        {
            // The field is cleared and the change raised before the command is disposed, so the UI
            // drops its binding first.
            m_InPropertyDestroyer = true;
            ICommand value = m_PreviewCommand;
            m_PreviewCommand = null;
            RaisePropertyChanged("PreviewCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="OKNewCommand"/>.
        /// </summary>
        private ICommand m_OKNewCommand;
        /// <summary>
        /// Gets the public property <see cref="OKNewCommand"/>.
        /// </summary>
        [DisplayName("OKNewCommand")]
        public ICommand OKNewCommand
        {
            get
            {
                return m_OKNewCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="OKNewCommand"/>.
        /// </summary>
        private void DestroyOKNewCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_OKNewCommand;
            m_OKNewCommand = null;
            RaisePropertyChanged("OKNewCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="OKRegenCommand"/>.
        /// </summary>
        private ICommand m_OKRegenCommand;
        /// <summary>
        /// Gets the public property <see cref="OKRegenCommand"/>.
        /// </summary>
        [DisplayName("OKRegenCommand")]
        public ICommand OKRegenCommand
        {
            get
            {
                return m_OKRegenCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="OKRegenCommand"/>.
        /// </summary>
        private void DestroyOKRegenCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_OKRegenCommand;
            m_OKRegenCommand = null;
            RaisePropertyChanged("OKRegenCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="RemoveSolidEntityCommand"/>.
        /// </summary>
        private ICommand m_RemoveSolidEntityCommand;
        /// <summary>
        /// Gets the public property <see cref="RemoveSolidEntityCommand"/>.
        /// </summary>
        [DisplayName("RemoveSolidEntityCommand")]
        public ICommand RemoveSolidEntityCommand
        {
            get
            {
                return m_RemoveSolidEntityCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="RemoveSolidEntityCommand"/>.
        /// </summary>
        private void DestroyRemoveSolidEntityCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_RemoveSolidEntityCommand;
            m_RemoveSolidEntityCommand = null;
            RaisePropertyChanged("RemoveSolidEntityCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="AddSelectionCommand"/>.
        /// </summary>
        private ICommand m_AddSelectionCommand;
        /// <summary>
        /// Gets the public property <see cref="AddSelectionCommand"/>.
        /// </summary>
        [DisplayName("AddSelectionCommand")]
        public ICommand AddSelectionCommand
        {
            get
            {
                return m_AddSelectionCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="AddSelectionCommand"/>.
        /// </summary>
        private void DestroyAddSelectionCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_AddSelectionCommand;
            m_AddSelectionCommand = null;
            RaisePropertyChanged("AddSelectionCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="ReselectAllCommand"/>.
        /// </summary>
        private ICommand m_ReselectAllCommand;
        /// <summary>
        /// Gets the public property <see cref="ReselectAllCommand"/>.
        /// </summary>
        [DisplayName("ReselectAllCommand")]
        public ICommand ReselectAllCommand
        {
            get
            {
                return m_ReselectAllCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="ReselectAllCommand"/>.
        /// </summary>
        private void DestroyReselectAllCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_ReselectAllCommand;
            m_ReselectAllCommand = null;
            RaisePropertyChanged("ReselectAllCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="ListGotFocusCommand"/>.
        /// </summary>
        private ICommand m_ListGotFocusCommand;
        /// <summary>
        /// Gets the public property <see cref="ListGotFocusCommand"/>.
        /// </summary>
        [DisplayName("ListGotFocusCommand")]
        public ICommand ListGotFocusCommand
        {
            get
            {
                return m_ListGotFocusCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="ListGotFocusCommand"/>.
        /// </summary>
        private void DestroyListGotFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_ListGotFocusCommand;
            m_ListGotFocusCommand = null;
            RaisePropertyChanged("ListGotFocusCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the backing field for <see cref="ListLostFocusCommand"/>.
        /// </summary>
        private ICommand m_ListLostFocusCommand;
        /// <summary>
        /// Gets the public property <see cref="ListLostFocusCommand"/>.
        /// </summary>
        [DisplayName("ListLostFocusCommand")]
        public ICommand ListLostFocusCommand
        {
            get
            {
                return m_ListLostFocusCommand;
            }
        }
        /// <summary>
        /// Backing method for destroying <see cref="ListLostFocusCommand"/>.
        /// </summary>
        private void DestroyListLostFocusCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand value = m_ListLostFocusCommand;
            m_ListLostFocusCommand = null;
            RaisePropertyChanged("ListLostFocusCommand");
            IDisposable disp = value as IDisposable;
            if (disp != null)
            {
                disp.Dispose();
            }
            GC.KeepAlive(this);
        }

		#endregion
		#region Properties

		/// <summary>
        /// Gets the backing field for the Preview property.
        /// </summary>
        private EditableBoolViewModel m_Preview;
		/// <summary>
        /// Backing method for destroying the Preview property.
        /// </summary>
        private void DestroyPreviewProperty()
        {
            // Each option's backing field is cleared before its view model is disposed, so bound
            // controls see null rather than a disposed object.
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_Preview;
            m_Preview = null;
            RaisePropertyChanged("Preview");
            value?.Dispose();
            GC.KeepAlive(this);
        }

		/// <summary>
        /// Gets the backing field for the PropagateAlongTangencies property.
        /// </summary>
        private EditableBoolViewModel m_PropagateAlongTangencies;
		/// <summary>
        /// Backing method for destroying the PropagateAlongTangencies property.
        /// </summary>
        private void DestroyPropagateAlongTangenciesProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_PropagateAlongTangencies;
            m_PropagateAlongTangencies = null;
            RaisePropertyChanged("PropagateAlongTangencies");
            value?.Dispose();
            GC.KeepAlive(this);
        }

		/// <summary>
        /// Gets the backing field for the MiteredCorners property.
        /// </summary>
        private EditableBoolViewModel m_MiteredCorners;
		/// <summary>
        /// Backing method for destroying the MiteredCorners property.
        /// </summary>
        private void DestroyMiteredCornersProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_MiteredCorners;
            m_MiteredCorners = null;
            RaisePropertyChanged("MiteredCorners");
            value?.Dispose();
            GC.KeepAlive(this);
        }

		/// <summary>
        /// Gets the backing field for the Name property.
        /// </summary>
        private EditableStringViewModel m_Name;
		/// <summary>
        /// Backing method for destroying the Name property.
        /// </summary>
        private void DestroyNameProperty()
        {
            m_InPropertyDestroyer = true;
            EditableStringViewModel value = m_Name;
            m_Name = null;
            RaisePropertyChanged("Name");
            value?.Dispose();
            GC.KeepAlive(this);
        }

		/// <summary>
        /// Gets the backing field for the Distance property.
        /// </summary>
        private EditableDoubleViewModel m_Distance;
		/// <summary>
        /// Backing method for destroying the Distance property.
        /// </summary>
        private void DestroyDistanceProperty()
        {
            m_InPropertyDestroyer = true;
            EditableDoubleViewModel value = m_Distance;
            m_Distance = null;
            RaisePropertyChanged("Distance");
            value?.Dispose();
            GC.KeepAlive(this);
        }

		/// <summary>
        /// Gets the backing field for the DoNotCreateModelHistory property.
        /// </summary>
        private EditableBoolViewModel m_DoNotCreateModelHistory;
		/// <summary>
        /// Backing method for destroying the DoNotCreateModelHistory property.
        /// </summary>
        private void DestroyDoNotCreateModelHistoryProperty()
        {
            m_InPropertyDestroyer = true;
            EditableBoolViewModel value = m_DoNotCreateModelHistory;
            m_DoNotCreateModelHistory = null;
            RaisePropertyChanged("DoNotCreateModelHistory");
            value?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This returns null after DestroySolidEntityReferencesProperty has run.
        /// </summary>
        public SolidEntityReferenceViewModelCollection SolidEntityReferences
        {
            get
            {
                return m_SolidEntityReferences;
            }
        }
		/// <summary>
        /// Gets the backing field for <see cref="SolidEntityReferences"/>.
        /// </summary>
        private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
		/// <summary>
        /// Backing method for destroying <see cref="SolidEntityReferences"/>.
        /// </summary>
        private void DestroySolidEntityReferencesProperty()
        {
            // Listeners are notified before the collection is disposed, so views stop enumerating
            // it before it is released.
            m_InPropertyDestroyer = true;
            SolidEntityReferenceViewModelCollection value = m_SolidEntityReferences;
            m_SolidEntityReferences = null;
            RaisePropertyChanged("SolidEntityReferences");
            value?.Dispose();
            GC.KeepAlive(this);
        }
		#endregion
	}
}
