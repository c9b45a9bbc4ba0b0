/*
 * Exposes a plane-based solids draft manager for data binding: fourteen read-only ICommand
 * properties over private fields, six editable bool, string and double sub-view-models, and a
 * collection of solid entity references. Each command and sub-view-model field has a private,
 * parameterless destroyer. It sets the inherited m_InPropertyDestroyer flag, clears the field,
 * raises PropertyChanged under the property's name and only then disposes the old value.
 * Dispose(bool) only marks the instance as disposed and passes the call on to
 * PlaneDialogViewModelBase.
 */
using System.Windows.Input;
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace JalnoNor.ViewModels
{
	public class SolidsDraftToPlaneManagerViewModel : PlaneDialogViewModelBase
	{
		/// <summary>
		/// Set by the first Dispose(true); the base call that follows it runs whether or not the
		/// flag was already set.
		/// </summary>
		private bool m_IsDisposed;

		/// <summary>
		/// The DisplayName text matches the property name, so anything that reads
		/// PropertyDescriptor.DisplayName lists the command under the same name a binding uses.
		/// </summary>
		[DisplayName("PreviewCommand")]
		public ICommand PreviewCommand => m_PreviewCommand;
		private ICommand m_PreviewCommand;

		[DisplayName("OKNewCommand")]
		public ICommand OKNewCommand => m_OKNewCommand;
		private ICommand m_OKNewCommand;

		[DisplayName("OKRegenCommand")]
		public ICommand OKRegenCommand => m_OKRegenCommand;
		private ICommand m_OKRegenCommand;

		[DisplayName("RemoveSolidEntityCommand")]
		public ICommand RemoveSolidEntityCommand => m_RemoveSolidEntityCommand;
		private ICommand m_RemoveSolidEntityCommand;

		[DisplayName("ReverseAllSolidEntitiesCommand")]
		public ICommand ReverseAllSolidEntitiesCommand => m_ReverseAllSolidEntitiesCommand;
		private ICommand m_ReverseAllSolidEntitiesCommand;

		[DisplayName("AddSelectionCommand")]
		public ICommand AddSelectionCommand => m_AddSelectionCommand;
		private ICommand m_AddSelectionCommand;

		[DisplayName("ReselectAllCommand")]
		public ICommand ReselectAllCommand => m_ReselectAllCommand;
		private ICommand m_ReselectAllCommand;

		[DisplayName("PlaneByLineCommand")]
		public ICommand PlaneByLineCommand => m_PlaneByLineCommand;
		private ICommand m_PlaneByLineCommand;

		[DisplayName("PlaneByEntitiesCommand")]
		public ICommand PlaneByEntitiesCommand => m_PlaneByEntitiesCommand;
		private ICommand m_PlaneByEntitiesCommand;

		[DisplayName("NamedPlaneCommand")]
		public ICommand NamedPlaneCommand => m_NamedPlaneCommand;
		private ICommand m_NamedPlaneCommand;

		[DisplayName("ListGotFocusCommand")]
		public ICommand ListGotFocusCommand => m_ListGotFocusCommand;
		private ICommand m_ListGotFocusCommand;

		[DisplayName("ListLostFocusCommand")]
		public ICommand ListLostFocusCommand => m_ListLostFocusCommand;
		private ICommand m_ListLostFocusCommand;

		[DisplayName("PlaneNameGotFocusCommand")]
		public ICommand PlaneNameGotFocusCommand => m_PlaneNameGotFocusCommand;
		private ICommand m_PlaneNameGotFocusCommand;

		[DisplayName("PlaneNameLostFocusCommand")]
		public ICommand PlaneNameLostFocusCommand => m_PlaneNameLostFocusCommand;
		private ICommand m_PlaneNameLostFocusCommand;

		/// <summary>
		/// Editable sub-view-models; unlike the commands, their types expose Dispose directly, so
		/// their destroyers dispose them without casting.
		/// </summary>
		private EditableBoolViewModel m_Preview;
		private EditableBoolViewModel m_MakeAssociative;
		private EditableStringViewModel m_Name;
		private EditableStringViewModel m_PlaneName;
		private EditableDoubleViewModel m_Angle;
		private EditableBoolViewModel m_DoNotCreateModelHistory;
		/// <summary>
		/// Handed out unchanged through the SolidEntityReferences property and disposed by its own
		/// destroyer.
		/// </summary>
		private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;

		private void DestroyPreviewCommandProperty()
		{
			// The inherited flag is set before anything else changes, so it is already set when
			// the notification below reaches listeners.
			m_InPropertyDestroyer = true;
			var oldValue = m_PreviewCommand;
			// Clearing before notifying means a listener that re-reads PreviewCommand during the
			// event sees null, not a command that is about to be disposed.
			m_PreviewCommand = null;
			RaisePropertyChanged("PreviewCommand");
			(oldValue as IDisposable)?.Dispose();
			// Keeps this view model reachable until the destroyer has finished.
			GC.KeepAlive(this);
		}

		private void DestroyOKNewCommandProperty()
		{
			m_InPropertyDestroyer = true;
			// The old command is kept in a local so it can still be disposed after the field stops
			// referring to it.
			var oldValue = m_OKNewCommand;
			m_OKNewCommand = null;
			// ICommand does not extend IDisposable, so the old command is disposed after this
			// notification only if its runtime type implements it; if the field was already null,
			// the cast yields null and disposal is skipped.
			RaisePropertyChanged("OKNewCommand");
			(oldValue as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyOKRegenCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_OKRegenCommand;
			m_OKRegenCommand = null;
			RaisePropertyChanged("OKRegenCommand");
			(oldValue as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// A second call finds the field already null: it raises RemoveSolidEntityCommand again
		/// with a null value, and the null-conditional dispose does nothing.
		/// </summary>
		private void DestroyRemoveSolidEntityCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_RemoveSolidEntityCommand;
			m_RemoveSolidEntityCommand = null;
			RaisePropertyChanged("RemoveSolidEntityCommand");
			(oldValue as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyReverseAllSolidEntitiesCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_ReverseAllSolidEntitiesCommand;
			m_ReverseAllSolidEntitiesCommand = null;
			RaisePropertyChanged("ReverseAllSolidEntitiesCommand");
			(oldValue as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyAddSelectionCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_AddSelectionCommand;
			m_AddSelectionCommand = null;
			RaisePropertyChanged("AddSelectionCommand");
			(oldValue as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyReselectAllCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_ReselectAllCommand;
			m_ReselectAllCommand = null;
			RaisePropertyChanged("ReselectAllCommand");
			(oldValue as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyPlaneByLineCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_PlaneByLineCommand;
			m_PlaneByLineCommand = null;
			RaisePropertyChanged("PlaneByLineCommand");
			(oldValue as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyPlaneByEntitiesCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_PlaneByEntitiesCommand;
			m_PlaneByEntitiesCommand = null;
			RaisePropertyChanged("PlaneByEntitiesCommand");
			(oldValue as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyNamedPlaneCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_NamedPlaneCommand;
			m_NamedPlaneCommand = null;
			RaisePropertyChanged("NamedPlaneCommand");
			(oldValue as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// PropertyChanged listeners match on the name string, so each notification name has to
		/// equal the property name exactly for bound targets to refresh.
		/// </summary>
		private void DestroyListGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_ListGotFocusCommand;
			m_ListGotFocusCommand = null;
			RaisePropertyChanged("ListGotFocusCommand");
			(oldValue as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyListLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_ListLostFocusCommand;
			m_ListLostFocusCommand = null;
			RaisePropertyChanged("ListLostFocusCommand");
			(oldValue as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyPlaneNameGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_PlaneNameGotFocusCommand;
			m_PlaneNameGotFocusCommand = null;
			RaisePropertyChanged("PlaneNameGotFocusCommand");
			(oldValue as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyPlaneNameLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_PlaneNameLostFocusCommand;
			m_PlaneNameLostFocusCommand = null;
			RaisePropertyChanged("PlaneNameLostFocusCommand");
			(oldValue as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The editable destroyers differ from the command ones only in disposing the typed old
		/// value directly; ?. skips it when the field is already null.
		/// </summary>
		private void DestroyPreviewProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_Preview;
			m_Preview = null;
			RaisePropertyChanged("Preview");
			oldValue?.Dispose();
			GC.KeepAlive(this);
		}
		private void DestroyMakeAssociativeProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_MakeAssociative;
			m_MakeAssociative = null;
			RaisePropertyChanged("MakeAssociative");
			oldValue?.Dispose();
			GC.KeepAlive(this);
		}
		private void DestroyNameProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_Name;
			m_Name = null;
			RaisePropertyChanged("Name");
			oldValue?.Dispose();
			GC.KeepAlive(this);
		}
		private void DestroyPlaneNameProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_PlaneName;
			m_PlaneName = null;
			RaisePropertyChanged("PlaneName");
			oldValue?.Dispose();
			GC.KeepAlive(this);
		}
		private void DestroyAngleProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_Angle;
			m_Angle = null;
			RaisePropertyChanged("Angle");
			oldValue?.Dispose();
			GC.KeepAlive(this);
		}
		private void DestroyDoNotCreateModelHistoryProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_DoNotCreateModelHistory;
			m_DoNotCreateModelHistory = null;
			RaisePropertyChanged("DoNotCreateModelHistory");
			oldValue?.Dispose();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the field as is, so after DestroySolidEntityReferencesProperty has run it
		/// returns null and callers must handle that.
		/// </summary>
		public SolidEntityReferenceViewModelCollection SolidEntityReferences => m_SolidEntityReferences;

		private void DestroySolidEntityReferencesProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_SolidEntityReferences;
			m_SolidEntityReferences = null;
			RaisePropertyChanged("SolidEntityReferences");
			// The property hands out this same instance, so anyone still holding it after this
			// line holds a disposed collection.
			oldValue?.Dispose();
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// True means an explicit Dispose call; the false branch only forwards to the base.
			if (A_0)
			{
				try
				{
					if (m_IsDisposed == false)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					// Runs in a finally after the flag is set, so the flag is already true when
					// the base teardown starts.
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
}
