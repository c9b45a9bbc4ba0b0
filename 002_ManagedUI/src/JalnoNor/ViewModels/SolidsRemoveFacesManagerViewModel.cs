/*
 * Holds the bindable state of a dialog: several commands, two editable boolean options, a
 * collection of solid entity references and an integer OriginalSolid, each read through a get-only
 * property. Each Destroy…Property method tears one member down in the same order: set
 * m_InPropertyDestroyer, detach the field, raise PropertyChanged for that property, then dispose
 * the detached object. Listeners therefore see null before the object goes away. Dispose(bool)
 * records m_IsDisposed and hands the same flag on to CommandDialogViewModel3's Dispose.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
    public partial class SolidsRemoveFacesManagerViewModel : CommandDialogViewModel3
    {
        /// <summary>
        /// Becomes true on the first ReleaseManaged or Dispose(true); once it is set,
        /// ReleaseManaged returns at once, so a second call does nothing.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Each command field is read through its property and set to null by its Destroy…Property
        /// method, which disposes the old command only if it implements IDisposable.
        /// </summary>
        private ICommand m_OKNewCommand;

        private ICommand m_SetOriginalSolidCommand;

        private ICommand m_RemoveSolidEntityCommand;

        private ICommand m_AddSelectionCommand;

        private ICommand m_ReselectAllCommand;

        private ICommand m_ListGotFocusCommand;

        private ICommand m_ListLostFocusCommand;

        private ICommand m_PreviewCommand;

        /// <summary>
        /// The two option fields are EditableBoolViewModel instances, so their destroyers call
        /// Dispose without a cast and skip it when the field is already null.
        /// </summary>
        private EditableBoolViewModel m_Preview;

        private EditableBoolViewModel m_CreateCurvesOnOpenEdges;

        /// <summary>
        /// Backing field of SolidEntityReferences; its destroyer disposes the collection only after
        /// listeners have been told the property is now null.
        /// </summary>
        private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;

        private void ReleaseManaged()
		{
			if (m_IsDisposed)
			{
				return;
			}
			m_IsDisposed = true;
		}

		private void ReleaseNative()
		{
		}

		/// <summary>
		/// DisplayName repeats the property name, so tools that read component-model descriptors,
		/// such as a property grid, show the same text.
		/// </summary>
		[DisplayName("OKNewCommand")]
		public ICommand OKNewCommand => m_OKNewCommand;

		/// <summary>
		/// Clearing the field before raising PropertyChanged means a binding that re-reads
		/// OKNewCommand during the notification gets null. The command is disposed only after
		/// listeners have reacted. A second call raises the event again but has nothing left to
		/// dispose.
		/// </summary>
		private void DestroyOKNewCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand oKNewCommand = m_OKNewCommand;
			m_OKNewCommand = null;
			RaisePropertyChanged("OKNewCommand");
			IDisposable disposable = oKNewCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			// Keeps this object reachable until the teardown finishes, so it cannot be finalized
			// while its own method is still running.
			GC.KeepAlive(this);
		}

		[DisplayName("SetOriginalSolidCommand")]
		public ICommand SetOriginalSolidCommand => m_SetOriginalSolidCommand;

		/// <summary>
		/// Same order as DestroyOKNewCommandProperty: detach, notify, then dispose if the command
		/// is IDisposable.
		/// </summary>
		private void DestroySetOriginalSolidCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand setOriginalSolidCommand = m_SetOriginalSolidCommand;
			m_SetOriginalSolidCommand = null;
			RaisePropertyChanged("SetOriginalSolidCommand");
			IDisposable disposable = setOriginalSolidCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("RemoveSolidEntityCommand")]
		public ICommand RemoveSolidEntityCommand => m_RemoveSolidEntityCommand;

		private void DestroyRemoveSolidEntityCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand removeSolidEntityCommand = m_RemoveSolidEntityCommand;
			m_RemoveSolidEntityCommand = null;
			RaisePropertyChanged("RemoveSolidEntityCommand");
			IDisposable disposable = removeSolidEntityCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("AddSelectionCommand")]
		public ICommand AddSelectionCommand => m_AddSelectionCommand;

		private void DestroyAddSelectionCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand addSelectionCommand = m_AddSelectionCommand;
			m_AddSelectionCommand = null;
			RaisePropertyChanged("AddSelectionCommand");
			IDisposable disposable = addSelectionCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("ReselectAllCommand")]
		public ICommand ReselectAllCommand => m_ReselectAllCommand;

		private void DestroyReselectAllCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand reselectAllCommand = m_ReselectAllCommand;
			m_ReselectAllCommand = null;
			RaisePropertyChanged("ReselectAllCommand");
			IDisposable disposable = reselectAllCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("ListGotFocusCommand")]
		public ICommand ListGotFocusCommand => m_ListGotFocusCommand;

		private void DestroyListGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand listGotFocusCommand = m_ListGotFocusCommand;
			m_ListGotFocusCommand = null;
			RaisePropertyChanged("ListGotFocusCommand");
			IDisposable disposable = listGotFocusCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("ListLostFocusCommand")]
		public ICommand ListLostFocusCommand => m_ListLostFocusCommand;

		private void DestroyListLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand listLostFocusCommand = m_ListLostFocusCommand;
			m_ListLostFocusCommand = null;
			RaisePropertyChanged("ListLostFocusCommand");
			IDisposable disposable = listLostFocusCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("PreviewCommand")]
		public ICommand PreviewCommand => m_PreviewCommand;

		private void DestroyPreviewCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand previewCommand = m_PreviewCommand;
			m_PreviewCommand = null;
			RaisePropertyChanged("PreviewCommand");
			IDisposable disposable = previewCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// If m_Preview is already null, the Dispose call is skipped but PropertyChanged("Preview")
		/// is still raised.
		/// </summary>
		private void DestroyPreviewProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel preview = m_Preview;
			m_Preview = null;
			RaisePropertyChanged("Preview");
			if (preview != null)
			{
				preview.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void DestroyCreateCurvesOnOpenEdgesProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel createCurvesOnOpenEdges = m_CreateCurvesOnOpenEdges;
			m_CreateCurvesOnOpenEdges = null;
			RaisePropertyChanged("CreateCurvesOnOpenEdges");
			if (createCurvesOnOpenEdges != null)
			{
				createCurvesOnOpenEdges.Dispose();
			}
			GC.KeepAlive(this);
		}

		public SolidEntityReferenceViewModelCollection SolidEntityReferences => m_SolidEntityReferences;

		private void DestroySolidEntityReferencesProperty()
		{
			m_InPropertyDestroyer = true;
			SolidEntityReferenceViewModelCollection solidEntityReferences = m_SolidEntityReferences;
			m_SolidEntityReferences = null;
			RaisePropertyChanged("SolidEntityReferences");
			if (solidEntityReferences != null)
			{
				solidEntityReferences.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Goes through the OriginalSolid setter, so each call raises PropertyChanged even when the
		/// value is unchanged; passing 4 while OriginalSolid is already 4 still notifies listeners.
		/// </summary>
		private void OnSetOriginalSolidCommand(int value)
		{
			OriginalSolid = value;
		}

		/// <summary>
		/// When disposing, the try sets m_IsDisposed and returns, and the finally then calls
		/// base.Dispose(true), so the base cleanup runs after the flag is set.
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
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			// Finalizer path: the try block is empty, so only base.Dispose(false) runs.
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}

		private int m_OriginalSolid;

		public int OriginalSolid
		{
			get { return m_OriginalSolid; }
			// No range check: any int, negative values included, is stored and announced.
			set
			{
				m_OriginalSolid = value;
				RaisePropertyChanged("OriginalSolid");
			}
		}
	}
}
