/*
 * Builds the view model for choosing between chamfer and fillet edge treatments. The constructor
 * creates three child view models: chamfer, fillet, and the editable choice between them. It then
 * registers one destroyer per child with the base class. Each destroyer clears its field, raises
 * PropertyChanged for that property, and only then disposes the old child. The nested
 * EditableOptionMethodViewModel is a TopOptionEditor, and its Value is one of the two OptionMethod
 * members declared at the end of this class.
 */
using JalnoNor.Interop;
using ManagedUI.Interop;
using System;

namespace JalnoNor.ViewModels
{
	/// <summary>
	/// Provides logic for displaying a list of chamfer and fillet edge treatment options.
	/// </summary>
	public class EdgeTreatmentOptionsTopViewModel : EdgeTreatmentOptionsTopViewModel2
	{
		/// <summary>
		/// The host would hand over the chamfer and fillet options and the editable choice between
		/// them; no member names them, so each starts at its default over a null native pointer.
		/// </summary>
		public unsafe EdgeTreatmentOptionsTopViewModel(IEdgeTreatmentOptionsTop* pNativeModel)
			: base(pNativeModel)
		{
			m_Chamfer = new ChamferEdgeTreatmentOptionViewModel();
			m_Fillet = new FilletEdgeTreatmentOptionViewModel(null);
			m_UsingOption = new EditableOptionMethodViewModel(null);
			// The destroyers are handed to the base class rather than called from Dispose below,
			// which only sets its own flag before delegating to the base.
			RegisterPropertyDestroyer(DestroyChamferProperty);
			RegisterPropertyDestroyer(DestroyFilletProperty);
			RegisterPropertyDestroyer(DestroyUsingOptionProperty);
		}

		#region Methods

		/// <summary>
		/// Releases the resources held by this view model.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(System.Boolean disposeManagedObjects)
		{
			// With disposeManagedObjects true, the local flag is set and the base still runs
			// through finally even if that step throws. With false, control goes straight to the
			// base.
			if (disposeManagedObjects)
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

		#endregion

		#region member variables

		private System.Boolean m_IsDisposed;

		#endregion

		#region Private methods

		private void MarkDisposed()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		/// <summary>
		/// Performs any wrapper level initialization of properties.
		/// </summary>
		private void InitializeProperties()
		{
		}

		#endregion

		#region Chamfer

		private ChamferEdgeTreatmentOptionViewModel m_Chamfer;
		[System.ComponentModel.DisplayName("Chamfer")]
		public ChamferEdgeTreatmentOptionViewModel Chamfer { get { return m_Chamfer; } }
		private void DestroyChamferProperty()
		{
			// Set first, so code reached through the PropertyChanged handlers below runs while the
			// flag already reads true.
			m_InPropertyDestroyer = true;
			// The child is copied out and the field nulled before the notification, so a listener
			// that re-reads Chamfer gets null rather than an object about to be disposed.
			var backupPtr = m_Chamfer;
			m_Chamfer = null;
			RaisePropertyChanged("Chamfer");
			if (backupPtr != null)
			{
				((System.IDisposable)backupPtr).Dispose();
			}
			// Keeps this view model reachable until the child's Dispose has returned.
			GC.KeepAlive(this);
		}
		#endregion
		#region Fillet

		private FilletEdgeTreatmentOptionViewModel m_Fillet;
		[System.ComponentModel.DisplayName("Fillet")]
		public FilletEdgeTreatmentOptionViewModel Fillet { get { return m_Fillet; } }
		/// <summary>
		/// Same order as DestroyChamferProperty: clear the field, notify, then dispose the old
		/// fillet view model.
		/// </summary>
		private void DestroyFilletProperty()
		{
			m_InPropertyDestroyer = true;
			var backupPtr = m_Fillet;
			m_Fillet = null;
			RaisePropertyChanged("Fillet");
			if (backupPtr != null)
			{
				((System.IDisposable)backupPtr).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region UsingOption

		private EditableOptionMethodViewModel m_UsingOption;
		[System.ComponentModel.DisplayName("UsingOption")]
		public EditableOptionMethodViewModel UsingOption { get { return m_UsingOption; } }
		/// <summary>
		/// Same order again for the editable choice: clear, raise "UsingOption", then dispose the
		/// old editor.
		/// </summary>
		private void DestroyUsingOptionProperty()
		{
			m_InPropertyDestroyer = true;
			var backupPtr = m_UsingOption;
			m_UsingOption = null;
			RaisePropertyChanged("UsingOption");
			if (backupPtr != null)
			{
				((System.IDisposable)backupPtr).Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region EditableOptionMethodViewModel

		/// <summary>
		/// All command, value and collection handling comes from TopOptionEditor; this class only
		/// adds its own disposal flag around the base teardown.
		/// </summary>
		public class EditableOptionMethodViewModel : TopOptionEditor
		{
			public unsafe EditableOptionMethodViewModel(IEdgeTreatmentOptions.IEditableOptionMethod* pNativeModel)
				: base(pNativeModel)
			{
			}

			#region Methods

			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected override void Dispose(System.Boolean disposeManagedObjects)
			{
				if (disposeManagedObjects)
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

			#endregion

			#region member variables

			private System.Boolean m_IsDisposed;

			#endregion

			#region Private methods

			private void MarkDisposed()
			{
				if (!m_IsDisposed)
				{
					m_IsDisposed = true;
				}
			}

			private void InitializeProperties()
			{
			}

			#endregion
		}
		#endregion


		/// <summary>
		/// Chamfer is 0 and Fillet is 1. TopOptionEditor parses names into these members and casts
		/// native integers to them, so reordering the members changes which native value maps to
		/// which choice.
		/// </summary>
		public enum OptionMethod
		{
			Chamfer,Fillet
		};

	}
}
