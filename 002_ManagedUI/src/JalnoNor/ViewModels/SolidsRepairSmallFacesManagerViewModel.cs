/*
 * Holds the commands and option settings of a small-faces repair panel. It has five command
 * getters, a collection of solid entity references, and editable bool and double view models for
 * small faces, small edges, spikes, sliver faces and gashes, plus a preview flag. Gashes also has
 * an aspect ratio. Each field has a private destroyer that follows one pattern: mark teardown,
 * detach the value, raise PropertyChanged under the field's name, then dispose the detached value.
 * Disposal is layered on the inherited Dispose(bool).
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
namespace JalnoNor.ViewModels
{
	public class SolidsRepairSmallFacesManagerViewModel : SolidsRepairSmallFacesDialogViewModel
	{
		/// <summary>
		/// Set on the first disposing call. Later calls leave it true and still forward to the
		/// base.
		/// </summary>
		private bool m_IsDisposed;
		private ICommand m_ApplyCommand;
		private ICommand m_VerifySelectionCommand;
		private ICommand m_PreviewCommand;
		private ICommand m_ListGotFocusCommand;
		private ICommand m_ListLostFocusCommand;
		/// <summary>
		/// Each bool setting pairs with the double tolerance below it. The names the destroyers
		/// raise are these field names without the m_ prefix.
		/// </summary>
		private EditableBoolViewModel m_SmallFaces;
		private EditableDoubleViewModel m_SmallFacesTolerance;
		private EditableBoolViewModel m_SmallEdges;
		private EditableDoubleViewModel m_SmallEdgesTolerance;
		private EditableBoolViewModel m_Spikes;
		private EditableDoubleViewModel m_SpikesTolerance;
		private EditableBoolViewModel m_SliverFaces;
		private EditableDoubleViewModel m_SliverFacesTolerance;
		private EditableBoolViewModel m_Gashes;
		private EditableDoubleViewModel m_GashesTolerance;
		private EditableDoubleViewModel m_GashesAspectRatio;
		private EditableBoolViewModel m_Preview;
		private SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
		/// <summary>
		/// The disposing path sets the local flag and hands off to base.Dispose(true) in a finally.
		/// It then returns, so base.Dispose(false) is not also called.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!(this.m_IsDisposed))
					{
						this.m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			// There is no local work when disposing is false, so the empty try only routes the
			// call to base.Dispose(false) through a finally.
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}
		[DisplayName("ApplyCommand")]
		public ICommand ApplyCommand
		{
			get
			{
				return m_ApplyCommand;
			}
		}
		private void DestroyApplyCommandProperty()
		{
			// This is set before the notification, so code that checks m_InPropertyDestroyer while
			// PropertyChanged handlers run sees that teardown is in progress.
			m_InPropertyDestroyer = true;
			ICommand l_val = m_ApplyCommand;
			m_ApplyCommand = null;
			RaisePropertyChanged("ApplyCommand");
			// A command is disposed only when it implements IDisposable. A plain ICommand is
			// simply dropped.
			var disposableVal = l_val as IDisposable;
			if(disposableVal != null)
			{
				disposableVal.Dispose();
			}
			// Keeps this view model reachable until the destroyer has finished, so it cannot be
			// collected partway through.
			GC.KeepAlive(this);
		}
		[DisplayName("VerifySelectionCommand")]
		public ICommand VerifySelectionCommand
		{
			get
			{
				return m_VerifySelectionCommand;
			}
		}
		private void DestroyVerifySelectionCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand l_val = m_VerifySelectionCommand;
			m_VerifySelectionCommand = null;
			RaisePropertyChanged("VerifySelectionCommand");
			var disposableVal = l_val as IDisposable;
			if(disposableVal != null)
			{
				disposableVal.Dispose();
			}
			GC.KeepAlive(this);
		}
		[DisplayName("PreviewCommand")]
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
			ICommand l_val = m_PreviewCommand;
			m_PreviewCommand = null;
			RaisePropertyChanged("PreviewCommand");
			var disposableVal = l_val as IDisposable;
			if(disposableVal != null)
			{
				disposableVal.Dispose();
			}
			GC.KeepAlive(this);
		}
		[DisplayName("ListGotFocusCommand")]
		public ICommand ListGotFocusCommand
		{
			get
			{
				return m_ListGotFocusCommand;
			}
		}
		private void DestroyListGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand l_val = m_ListGotFocusCommand;
			m_ListGotFocusCommand = null;
			RaisePropertyChanged("ListGotFocusCommand");
			var disposableVal = l_val as IDisposable;
			if(disposableVal != null)
			{
				disposableVal.Dispose();
			}
			GC.KeepAlive(this);
		}
		[DisplayName("ListLostFocusCommand")]
		public ICommand ListLostFocusCommand
		{
			get
			{
				return m_ListLostFocusCommand;
			}
		}
		private void DestroyListLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand l_val = m_ListLostFocusCommand;
			m_ListLostFocusCommand = null;
			RaisePropertyChanged("ListLostFocusCommand");
			var disposableVal = l_val as IDisposable;
			if(disposableVal != null)
			{
				disposableVal.Dispose();
			}
			GC.KeepAlive(this);
		}
		private void DestroySmallFacesProperty()
		{
			m_InPropertyDestroyer = true;
			// Editable settings use a direct cast below. A null value is skipped, but a non-null
			// value that is not IDisposable throws InvalidCastException instead of being ignored
			// as the commands are.
			EditableBoolViewModel l_val = m_SmallFaces;
			m_SmallFaces = null;
			RaisePropertyChanged("SmallFaces");
			if(l_val != null)
			{
				((IDisposable)l_val).Dispose();
			}
			GC.KeepAlive(this);
		}
		private void DestroySmallFacesToleranceProperty()
		{
			m_InPropertyDestroyer = true;
			// Tolerance fields follow the same steps as their bool partners. For example, after
			// this runs m_SmallFacesTolerance is null, and one PropertyChanged named
			// SmallFacesTolerance has been raised before the old value is disposed.
			EditableDoubleViewModel l_val = m_SmallFacesTolerance;
			m_SmallFacesTolerance = null;
			RaisePropertyChanged("SmallFacesTolerance");
			if(l_val != null)
			{
				((IDisposable)l_val).Dispose();
			}
			GC.KeepAlive(this);
		}
		private void DestroySmallEdgesProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel l_val = m_SmallEdges;
			m_SmallEdges = null;
			RaisePropertyChanged("SmallEdges");
			if(l_val != null)
			{
				((IDisposable)l_val).Dispose();
			}
			GC.KeepAlive(this);
		}
		private void DestroySmallEdgesToleranceProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel l_val = m_SmallEdgesTolerance;
			m_SmallEdgesTolerance = null;
			RaisePropertyChanged("SmallEdgesTolerance");
			if(l_val != null)
			{
				((IDisposable)l_val).Dispose();
			}
			GC.KeepAlive(this);
		}
		private void DestroySpikesProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel l_val = m_Spikes;
			m_Spikes = null;
			RaisePropertyChanged("Spikes");
			if(l_val != null)
			{
				((IDisposable)l_val).Dispose();
			}
			GC.KeepAlive(this);
		}
		private void DestroySpikesToleranceProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel l_val = m_SpikesTolerance;
			m_SpikesTolerance = null;
			RaisePropertyChanged("SpikesTolerance");
			if(l_val != null)
			{
				((IDisposable)l_val).Dispose();
			}
			GC.KeepAlive(this);
		}
		private void DestroySliverFacesProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel l_val = m_SliverFaces;
			m_SliverFaces = null;
			RaisePropertyChanged("SliverFaces");
			if(l_val != null)
			{
				((IDisposable)l_val).Dispose();
			}
			GC.KeepAlive(this);
		}
		private void DestroySliverFacesToleranceProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel l_val = m_SliverFacesTolerance;
			m_SliverFacesTolerance = null;
			RaisePropertyChanged("SliverFacesTolerance");
			if(l_val != null)
			{
				((IDisposable)l_val).Dispose();
			}
			GC.KeepAlive(this);
		}
		private void DestroyGashesProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel l_val = m_Gashes;
			m_Gashes = null;
			RaisePropertyChanged("Gashes");
			if(l_val != null)
			{
				((IDisposable)l_val).Dispose();
			}
			GC.KeepAlive(this);
		}
		private void DestroyGashesToleranceProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel l_val = m_GashesTolerance;
			m_GashesTolerance = null;
			RaisePropertyChanged("GashesTolerance");
			if(l_val != null)
			{
				((IDisposable)l_val).Dispose();
			}
			GC.KeepAlive(this);
		}
		private void DestroyGashesAspectRatioProperty()
		{
			m_InPropertyDestroyer = true;
			// GashesAspectRatio is torn down on its own, separately from Gashes and
			// GashesTolerance.
			EditableDoubleViewModel l_val = m_GashesAspectRatio;
			m_GashesAspectRatio = null;
			RaisePropertyChanged("GashesAspectRatio");
			if(l_val != null)
			{
				((IDisposable)l_val).Dispose();
			}
			GC.KeepAlive(this);
		}
		private void DestroyPreviewProperty()
		{
			m_InPropertyDestroyer = true;
			// This Preview is an editable bool setting, separate from PreviewCommand. Each has its
			// own destroyer and its own notification name.
			EditableBoolViewModel l_val = m_Preview;
			m_Preview = null;
			RaisePropertyChanged("Preview");
			if(l_val != null)
			{
				((IDisposable)l_val).Dispose();
			}
			GC.KeepAlive(this);
		}
		public SolidEntityReferenceViewModelCollection SolidEntityReferences
		{
			get
			{
				return m_SolidEntityReferences;
			}
		}
		private void DestroySolidEntityReferencesProperty()
		{
			m_InPropertyDestroyer = true;
			// The reference collection is detached and announced like the settings, then disposed
			// through a direct cast. Its Dispose therefore runs after listeners have been told it
			// is gone.
			SolidEntityReferenceViewModelCollection l_val = m_SolidEntityReferences;
			m_SolidEntityReferences = null;
			RaisePropertyChanged("SolidEntityReferences");
			if(l_val != null)
			{
				((IDisposable)l_val).Dispose();
			}
			GC.KeepAlive(this);
		}
	}
}
