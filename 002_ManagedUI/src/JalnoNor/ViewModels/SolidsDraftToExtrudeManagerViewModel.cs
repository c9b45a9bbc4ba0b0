using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace JalnoNor.ViewModels
{
	/// <summary>
	/// This is the viewmodel related to the Solids Draft To Extrude dialog in JalnoNor.
	/// It exposes the dialog's commands and editable properties to the UI.
	/// </summary>
	public class SolidsDraftToExtrudeManagerViewModel : DialogViewModelBase3
	{
		#region Member Variables
		/// <summary>
		/// Set by the first disposing call; the base Dispose still runs on every call.
		/// </summary>
		private bool m_IsDisposed;
		private ICommand m_PreviewCommand;
		private ICommand m_OKNewCommand;
		private ICommand m_OKRegenCommand;
		private ICommand m_RemoveSolidEntityCommand;
		private ICommand m_AddSelectionCommand;
		private ICommand m_ReselectAllCommand;
		private ICommand m_ReverseCommand;
		private ICommand m_ListGotFocusCommand;
		private ICommand m_ListLostFocusCommand;
		private ICommand m_ReferenceExtrudeGotFocusCommand;
		private ICommand m_ReferenceExtrudeLostFocusCommand;
        private EditableBoolViewModel m_Preview;
        private EditableStringViewModel m_Name;
		private EditableDoubleViewModel m_Angle;
		private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
		#endregion

		#region IDisposable Implementation
		/// <summary>
		/// No non-managed resources are owned directly by this instance but we still implement the full Dispose Pattern to support derivation.
		/// </summary>
		/// <param name="disposing"></param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// The base class releases the native handles, so it runs in the finally even if this
			// block fails.
			try
			{
				// Finalizer calls skip the managed cleanup here.
				if (disposing)
				{
					// Guard against redundant Dispose calls.
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
			}
			finally
			{
				// Must run after this class's own cleanup, because it releases the native model.
				base.Dispose(disposing);
			}
		}
		#endregion

		#region ICommand Implementation
		/// <summary>
		/// Wrapper around m_PreviewCommand member. This is used to initialize the button
		/// in the preview tray in the dialog.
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
		/// Destroyer order: clear the field, notify bindings, then dispose the detached value.
		/// </summary>
		private void DestroyPreviewCommandProperty()
		{
			m_InPropertyDestroyer = true;

			// A local copy lets bindings read null before the old command is disposed.
			ICommand disposable = m_PreviewCommand;
			this.m_PreviewCommand = null;
			RaisePropertyChanged("PreviewCommand");

			(disposable as IDisposable)?.Dispose();

			// Keeps this instance alive until the teardown is complete.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wrapper around m_OKNewCommand member. This is used to initialize the OK button
		/// for new feature creation in the dialog.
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
		/// Destroyer for the new-feature OK command, following the same order.
		/// </summary>
		private void DestroyOKNewCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand disposable = m_OKNewCommand;
			this.m_OKNewCommand = null;
			RaisePropertyChanged("OKNewCommand");

			(disposable as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wrapper around m_OKRegenCommand member. This is used to initialize the OK button
		/// for edit feature regen in the dialog.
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
		/// Destroyer for the regen OK command, following the same order.
		/// </summary>
		private void DestroyOKRegenCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand disposable = m_OKRegenCommand;
			this.m_OKRegenCommand = null;
			RaisePropertyChanged("OKRegenCommand");

			(disposable as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wrapper around m_RemoveSolidEntityCommand member. This is used to initialize the remove button in the dialog.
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
		/// Commands that do not implement IDisposable are only detached.
		/// </summary>
		private void DestroyRemoveSolidEntityCommandProperty()
        {
            m_InPropertyDestroyer = true;

            ICommand disposable = m_RemoveSolidEntityCommand;
            this.m_RemoveSolidEntityCommand = null;
            RaisePropertyChanged("RemoveSolidEntityCommand");

            (disposable as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wrapper around m_AddSelectionCommand member. This is used to initialize the add selection button in the dialog.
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
		/// Destroyer for the add selection command, following the same order.
		/// </summary>
		private void DestroyAddSelectionCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand disposable = m_AddSelectionCommand;
			this.m_AddSelectionCommand = null;
			RaisePropertyChanged("AddSelectionCommand");

			(disposable as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wrapper around m_ReselectAllCommand member. This is used to initialize the reselect all button in the dialog.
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
		/// Destroyer for the reselect all command, following the same order.
		/// </summary>
		private void DestroyReselectAllCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand disposable = m_ReselectAllCommand;
			this.m_ReselectAllCommand = null;
			RaisePropertyChanged("ReselectAllCommand");

			(disposable as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wrapper around m_ReverseCommand member. This is used to initialize the reverse button in the dialog.
		/// </summary>
		[DisplayName("ReverseCommand")]
		public ICommand ReverseCommand
		{
			get
			{
				return m_ReverseCommand;
			}
		}

		/// <summary>
		/// Destroyer for the reverse command, following the same order.
		/// </summary>
		private void DestroyReverseCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand disposable = m_ReverseCommand;
			this.m_ReverseCommand = null;
			RaisePropertyChanged("ReverseCommand");

			(disposable as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wrapper around m_ListGotFocusCommand member. This is used to initialize
		/// the list got focus event in the dialog.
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
		/// Destroyer for the list got-focus command, following the same order.
		/// </summary>
		private void DestroyListGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand disposable = m_ListGotFocusCommand;
			this.m_ListGotFocusCommand = null;
			RaisePropertyChanged("ListGotFocusCommand");

			(disposable as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wrapper around m_ListLostFocusCommand member. This is used to initialize
		/// the list lost focus event in the dialog.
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
		/// Destroyer for the list lost-focus command, following the same order.
		/// </summary>
		private void DestroyListLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand disposable = m_ListLostFocusCommand;
			this.m_ListLostFocusCommand = null;
			RaisePropertyChanged("ListLostFocusCommand");

			(disposable as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wrapper around m_ReferenceExtrudeGotFocusCommand member. This is used to initialize
		/// the reference extrude got focus event in the dialog.
		/// </summary>
		[DisplayName("ReferenceExtrudeGotFocusCommand")]
		public ICommand ReferenceExtrudeGotFocusCommand
		{
			get
			{
				return m_ReferenceExtrudeGotFocusCommand;
			}
		}

		/// <summary>
		/// Destroyer for the reference extrude got-focus command, following the same order.
		/// </summary>
		private void DestroyReferenceExtrudeGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand disposable = m_ReferenceExtrudeGotFocusCommand;
			this.m_ReferenceExtrudeGotFocusCommand = null;
			RaisePropertyChanged("ReferenceExtrudeGotFocusCommand");

			(disposable as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wrapper around m_ReferenceExtrudeLostFocusCommand member. This is used to initialize
		/// the reference extrude lost focus event in the dialog.
		/// </summary>
		[DisplayName("ReferenceExtrudeLostFocusCommand")]
		public ICommand ReferenceExtrudeLostFocusCommand
		{
			get
			{
				return m_ReferenceExtrudeLostFocusCommand;
			}
		}

		/// <summary>
		/// Destroyer for the reference extrude lost-focus command, following the same order.
		/// </summary>
		private void DestroyReferenceExtrudeLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand disposable = m_ReferenceExtrudeLostFocusCommand;
			this.m_ReferenceExtrudeLostFocusCommand = null;
			RaisePropertyChanged("ReferenceExtrudeLostFocusCommand");

			(disposable as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}
		#endregion

		#region BoolType Property Implementation

		/// <summary>
		/// The editable value is disposed after notification. A null field is skipped, so a
		/// repeated call does nothing harmful.
		/// </summary>
		private void DestroyPreviewProperty()
		{
			m_InPropertyDestroyer = true;

			EditableBoolViewModel disposable = m_Preview;
			this.m_Preview = null;
			RaisePropertyChanged("Preview");

			disposable?.Dispose();

			GC.KeepAlive(this);
		}
		#endregion

		#region StringType Property Implementation
		/// <summary>
		/// Destroyer for the name value, following the same order.
		/// </summary>
		private void DestroyNameProperty()
		{
			m_InPropertyDestroyer = true;

			EditableStringViewModel disposable = m_Name;
			this.m_Name = null;
			RaisePropertyChanged("Name");

			disposable?.Dispose();

			GC.KeepAlive(this);
		}
		#endregion

		#region DoubleType Property Implementation

		/// <summary>
		/// Destroyer for the angle value, following the same order.
		/// </summary>
		private void DestroyAngleProperty()
		{
			m_InPropertyDestroyer = true;

			EditableDoubleViewModel disposable = m_Angle;
			this.m_Angle = null;
			RaisePropertyChanged("Angle");

			disposable?.Dispose();

			GC.KeepAlive(this);
		}
		#endregion

		#region CollectionType Property Implementation
		/// <summary>
		/// It is null once its destroyer has run, so bindings must tolerate null.
		/// </summary>
		public SolidEntityReferenceViewModelCollection SolidEntityReferences
		{
			get 
			{
				return m_SolidEntityReferences;
			}
		}

		/// <summary>
		/// The collection is detached and announced before it is disposed.
		/// </summary>
		private void DestroySolidEntityReferencesProperty()
        {
            m_InPropertyDestroyer = true;

            SolidEntityReferenceViewModelCollection disposable = m_SolidEntityReferences;
            this.m_SolidEntityReferences = null;
            RaisePropertyChanged("SolidEntityReferences");

            disposable?.Dispose();

			GC.KeepAlive(this);
		}
		#endregion
	}
}
