using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;
using MCCoreBase.Interop.Chaining;

namespace JalnoNor.ViewModels {
	/// <summary>
	/// This class is the view-model for the View associated with the SolidsSweepsManagerBase class.
	/// </summary>
	public partial class SolidsSweepManagerViewModel : SolidsSweepDialogViewModel {
		/// <summary>
		/// The value's which the LockDirectionBy property can be.
		/// </summary>
		public enum LockMethod
		{
			/// <summary>
			/// Numbering starts at 1 because 0 in DirectionLocking means "not locked". These values
			/// are stored directly in DirectionLocking.Value, so renumbering changes the stored
			/// data.
			/// </summary>
			PathAndDirection = 1,
			Rotation = (PathAndDirection+1),
			PathUsingGuideChain = (Rotation+1)
		}

		/// <summary>
		/// The value's which the SectionToTwist property can be.
		/// </summary>
		public enum TwistSection
		{
			/// <summary>
			/// Numbering starts at 1 because 0 in TwistType means "no twist". These values are
			/// written as is to TwistType.Value.
			/// </summary>
			StartToEnd = 1,
			ProfileToEnd = (StartToEnd+1),
			StartToProfile = (ProfileToEnd+1)
		}

		/// <summary>
		/// Flag indicating if this view-model has been disposed of.
		/// </summary>
		bool m_IsDisposed;

		/// <summary>
		/// The view-model for the PreviewCommand instance.
		/// </summary>
		ICommand m_PreviewCommand;

		/// <summary>
		/// The view-model for the OKNewCommand instance.
		/// </summary>
		ICommand m_OKNewCommand;

		/// <summary>
		/// The view-model for the OKRegenCommand instance.
		/// </summary>
		ICommand m_OKRegenCommand;

		/// <summary>
		/// The view-model for the SetOperationTypeCommand instance.
		/// </summary>
		ICommand m_SetOperationTypeCommand;

		/// <summary>
		/// The view-model for the SelectTargetBodyCommand instance.
		/// </summary>
		ICommand m_SelectTargetBodyCommand;

		/// <summary>
		/// The view-model for the RemoveChainCommand instance.
		/// </summary>
		ICommand m_RemoveChainCommand;

		/// <summary>
		/// The view-model for the AddChainsCommand instance.
		/// </summary>
		ICommand m_AddChainsCommand;

		/// <summary>
		/// The view-model for the RechainAllCommand instance.
		/// </summary>
		ICommand m_RechainAllCommand;

		/// <summary>
		/// The view-model for the RemoveEndProfileChainCommand instance.
		/// </summary>
		ICommand m_RemoveEndProfileChainCommand;

		/// <summary>
		/// The view-model for the AddEndProfileChainsCommand instance.
		/// </summary>
		ICommand m_AddEndProfileChainsCommand;

		/// <summary>
		/// The view-model for the RechainAllEndProfileCommand instance.
		/// </summary>
		ICommand m_RechainAllEndProfileCommand;

		/// <summary>
		/// The view-model for the SelectAlongChainCommand instance.
		/// </summary>
		ICommand m_SelectAlongChainCommand;

		/// <summary>
		/// The view-model for the SelectGuideChainCommand instance.
		/// </summary>
		ICommand m_SelectGuideChainCommand;

		/// <summary>
		/// The view-model for the RemoveGuideChainCommand instance.
		/// </summary>
		ICommand m_RemoveGuideChainCommand;

		/// <summary>
		/// The view-model for the TargetBodyNameGotFocusCommand instance.
		/// </summary>
		ICommand m_TargetBodyNameGotFocusCommand;

		/// <summary>
		/// The view-model for the TargetBodyNameLostFocusCommand instance.
		/// </summary>
		ICommand m_TargetBodyNameLostFocusCommand;

		/// <summary>
		/// The view-model for the AlongChainNameGotFocusCommand instance.
		/// </summary>
		ICommand m_AlongChainNameGotFocusCommand;

		/// <summary>
		/// The view-model for the AlongChainNameLostFocusCommand instance.
		/// </summary>
		ICommand m_AlongChainNameLostFocusCommand;

		/// <summary>
		/// The view-model for the GuideChainNameGotFocusCommand instance.
		/// </summary>
		ICommand m_GuideChainNameGotFocusCommand;

		/// <summary>
		/// The view-model for the GuideChainNameLostFocusCommand instance.
		/// </summary>
		ICommand m_GuideChainNameLostFocusCommand;

		/// <summary>
		/// The view-model for the ListGotFocusCommand instance.
		/// </summary>
		ICommand m_ListGotFocusCommand;

		/// <summary>
		/// The view-model for the ListLostFocusCommand instance.
		/// </summary>
		ICommand m_ListLostFocusCommand;

		/// <summary>
		/// The view-model for the EndProfileListGotFocusCommand instance.
		/// </summary>
		ICommand m_EndProfileListGotFocusCommand;

		/// <summary>
		/// The view-model for the EndProfileListLostFocusCommand instance.
		/// </summary>
		ICommand m_EndProfileListLostFocusCommand;

		/// <summary>
		/// The view-model for the SetAlignmentCommand instance.
		/// </summary>
		ICommand m_SetAlignmentCommand;

		/// <summary>
		/// The view-model for the SetLockDirectionByCommand instance.
		/// </summary>
		ICommand m_SetLockDirectionByCommand;

		/// <summary>
		/// The view-model for the SetSectionToTwistCommand instance.
		/// </summary>
		ICommand m_SetSectionToTwistCommand;

		/// <summary>
		/// The view-model for the Preview instance.
		/// </summary>
		EditableBoolViewModel m_Preview;

		/// <summary>
		/// The view-model for the TargetBodyName instance.
		/// </summary>
		EditableStringViewModel m_TargetBodyName;

		/// <summary>
		/// The view-model for the CreateASingleOperation instance.
		/// </summary>
		EditableBoolViewModel m_CreateASingleOperation;

		/// <summary>
		/// The view-model for the Name instance.
		/// </summary>
		EditableStringViewModel m_Name;

		/// <summary>
		/// The view-model for the Alignment instance.
		/// </summary>
		EditableIntViewModel m_Alignment;

		/// <summary>
		/// The view-model for the DirectionLocking instance.
		/// </summary>
		EditableIntViewModel m_DirectionLocking;

		/// <summary>
		/// The view-model for the TwistType instance.
		/// </summary>
		EditableIntViewModel m_TwistType;

		/// <summary>
		/// The view-model for the TwistAngle instance.
		/// </summary>
		EditableDoubleViewModel m_TwistAngle;

		/// <summary>
		/// The view-model for the AlongChainName instance.
		/// </summary>
		EditableStringViewModel m_AlongChainName;

		/// <summary>
		/// The view-model for the GuideChainName instance.
		/// </summary>
		EditableStringViewModel m_GuideChainName;

		/// <summary>
		/// The view-model for the DoNotCreateModelHistory instance.
		/// </summary>
		EditableBoolViewModel m_DoNotCreateModelHistory;

		/// <summary>
		/// The view-model for the SolidChainReferences instance.
		/// </summary>
		ChainReferenceViewModelCollection m_SolidChainReferences;

		/// <summary>
		/// The view-model for the SolidEndProfileChainReferences instance.
		/// </summary>
		ChainReferenceViewModelCollection m_SolidEndProfileChainReferences;

		/// <summary>
		/// The matching type specific value for TwistType.
		/// </summary>
		TwistSection m_SectionToTwist;

		/// <summary>
		/// The matching type specific value for DirectionLocking.
		/// </summary>
		LockMethod m_LockDirectionBy;

		/// <summary>
		/// Releases the resources used by this view-model and detaches the handlers
		/// attached to its child view-models.
		/// </summary>
		/// <param name="disposing">Indicates if this method was called by this class's Dispose() method.</param>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			// The handlers were attached to the DirectionLocking and TwistType child view-models.
			// Detaching them stops those children from calling back into this disposed view-model
			// and from keeping it reachable through their event lists.
			if (disposing) {
				try {
					// A child may already have been destroyed and set to null, so each one is
					// checked before its handler is removed.
					if (DirectionLocking != null) {
						DirectionLocking.PropertyChanged -= OnDirectionLockingValuePropertyChanged;
					}
				
					if (TwistType != null) {
						TwistType.PropertyChanged -= OnTwistValuePropertyChanged;
					}
					// This keeps the instance reachable until the handlers are detached.
					GC.KeepAlive(this);
				} finally {
					// Call the base destructor.
					base.Dispose(disposing);
				}
			} else {
				// On the finalizer path other managed objects may already be finalized, so no
				// handlers are touched and only the base class runs.
				try {
				} finally {
					// Call the base destructor.
					base.Dispose(disposing);
				}
			}
		}

		/// <summary>
		/// This override adds a dependent notification: a change to any of the listed properties
		/// also reports EnableCutBoss as changed.
		/// </summary>
		public override void RaisePropertyChanged(string propertyName) {
			// Check for any non-stardard VM properies which notification needs to be raised.
			base.RaisePropertyChanged(propertyName);
			// The list is rebuilt on every notification. The names must match the bound property
			// names exactly, because Contains compares them case-sensitively.
			var properties = new System.Collections.Generic.List<string>();
			properties.Add("ModifyParams");
			properties.Add("OperationType");
			properties.Add("TargetBody");
			properties.Add("Alignment");
			properties.Add("DirectionLocking");
			properties.Add("TwistType");
			// The nested call with "EnableCutBoss" comes back into this override, but that name is
			// not in the list, so the recursion stops after one level. Adding "EnableCutBoss" to
			// the list would recurse without end.
			if (properties.Contains(propertyName)) {
				RaisePropertyChanged("EnableCutBoss");
			} // if
		
		} // RaisePropertyChanged

		/// <summary>
		/// Command used to bind the PreviewCommand property.
		/// </summary>
		[DisplayName("PreviewCommand")]
		public ICommand PreviewCommand { get { return m_PreviewCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the PreviewCommand property.
		/// </summary>
		void DestroyPreviewCommandProperty()
		{
			// The flag is set here and never cleared in this method. Code that reads
			// m_InPropertyDestroyer sees it set from the first destroy call onward.
			m_InPropertyDestroyer = true;
			ICommand old = m_PreviewCommand;
			// The field is cleared before the notification, so bindings re-reading PreviewCommand
			// get null instead of a command about to be disposed.
			m_PreviewCommand = null;
			RaisePropertyChanged("PreviewCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			// The old command is disposed only after listeners have released it. Commands that are
			// not IDisposable are simply dropped.
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyPreviewCommandProperty

		/// <summary>
		/// Command used to bind the OKNewCommand property.
		/// </summary>
		[DisplayName("OKNewCommand")]
		public ICommand OKNewCommand { get { return m_OKNewCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the OKNewCommand property.
		/// </summary>
		void DestroyOKNewCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_OKNewCommand;
			m_OKNewCommand = null;
			RaisePropertyChanged("OKNewCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyOKNewCommandProperty

		/// <summary>
		/// Command used to bind the OKRegenCommand property.
		/// </summary>
		[DisplayName("OKRegenCommand")]
		public ICommand OKRegenCommand { get { return m_OKRegenCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the OKRegenCommand property.
		/// </summary>
		void DestroyOKRegenCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_OKRegenCommand;
			m_OKRegenCommand = null;
			RaisePropertyChanged("OKRegenCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyOKRegenCommandProperty

		/// <summary>
		/// Command used to bind the SetOperationTypeCommand property.
		/// </summary>
		[DisplayName("SetOperationTypeCommand")]
		public ICommand SetOperationTypeCommand { get { return m_SetOperationTypeCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the SetOperationTypeCommand property.
		/// </summary>
		void DestroySetOperationTypeCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_SetOperationTypeCommand;
			m_SetOperationTypeCommand = null;
			RaisePropertyChanged("SetOperationTypeCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroySetOperationTypeCommandProperty

		/// <summary>
		/// Command used to bind the SelectTargetBodyCommand property.
		/// </summary>
		[DisplayName("SelectTargetBodyCommand")]
		public ICommand SelectTargetBodyCommand { get { return m_SelectTargetBodyCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the SelectTargetBodyCommand property.
		/// </summary>
		void DestroySelectTargetBodyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_SelectTargetBodyCommand;
			m_SelectTargetBodyCommand = null;
			RaisePropertyChanged("SelectTargetBodyCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroySelectTargetBodyCommandProperty

		/// <summary>
		/// Command used to bind the RemoveChainCommand property.
		/// </summary>
		[DisplayName("RemoveChainCommand")]
		public ICommand RemoveChainCommand { get { return m_RemoveChainCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the RemoveChainCommand property.
		/// </summary>
		void DestroyRemoveChainCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_RemoveChainCommand;
			m_RemoveChainCommand = null;
			RaisePropertyChanged("RemoveChainCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyRemoveChainCommandProperty

		/// <summary>
		/// Command used to bind the AddChainsCommand property.
		/// </summary>
		[DisplayName("AddChainsCommand")]
		public ICommand AddChainsCommand { get { return m_AddChainsCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the AddChainsCommand property.
		/// </summary>
		void DestroyAddChainsCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_AddChainsCommand;
			m_AddChainsCommand = null;
			RaisePropertyChanged("AddChainsCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyAddChainsCommandProperty

		/// <summary>
		/// Command used to bind the RechainAllCommand property.
		/// </summary>
		[DisplayName("RechainAllCommand")]
		public ICommand RechainAllCommand { get { return m_RechainAllCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the RechainAllCommand property.
		/// </summary>
		void DestroyRechainAllCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_RechainAllCommand;
			m_RechainAllCommand = null;
			RaisePropertyChanged("RechainAllCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyRechainAllCommandProperty

		/// <summary>
		/// Command used to bind the RemoveEndProfileChainCommand property.
		/// </summary>
		[DisplayName("RemoveEndProfileChainCommand")]
		public ICommand RemoveEndProfileChainCommand { get { return m_RemoveEndProfileChainCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the RemoveEndProfileChainCommand property.
		/// </summary>
		void DestroyRemoveEndProfileChainCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_RemoveEndProfileChainCommand;
			m_RemoveEndProfileChainCommand = null;
			RaisePropertyChanged("RemoveEndProfileChainCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyRemoveEndProfileChainCommandProperty

		/// <summary>
		/// Command used to bind the AddEndProfileChainsCommand property.
		/// </summary>
		[DisplayName("AddEndProfileChainsCommand")]
		public ICommand AddEndProfileChainsCommand { get { return m_AddEndProfileChainsCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the AddEndProfileChainsCommand property.
		/// </summary>
		void DestroyAddEndProfileChainsCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_AddEndProfileChainsCommand;
			m_AddEndProfileChainsCommand = null;
			RaisePropertyChanged("AddEndProfileChainsCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyAddEndProfileChainsCommandProperty

		/// <summary>
		/// Command used to bind the RechainAllEndProfileCommand property.
		/// </summary>
		[DisplayName("RechainAllEndProfileCommand")]
		public ICommand RechainAllEndProfileCommand { get { return m_RechainAllEndProfileCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the RechainAllEndProfileCommand property.
		/// </summary>
		void DestroyRechainAllEndProfileCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_RechainAllEndProfileCommand;
			m_RechainAllEndProfileCommand = null;
			RaisePropertyChanged("RechainAllEndProfileCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyRechainAllEndProfileCommandProperty

		/// <summary>
		/// Command used to bind the SelectAlongChainCommand property.
		/// </summary>
		[DisplayName("SelectAlongChainCommand")]
		public ICommand SelectAlongChainCommand { get { return m_SelectAlongChainCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the SelectAlongChainCommand property.
		/// </summary>
		void DestroySelectAlongChainCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_SelectAlongChainCommand;
			m_SelectAlongChainCommand = null;
			RaisePropertyChanged("SelectAlongChainCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroySelectAlongChainCommandProperty

		/// <summary>
		/// Command used to bind the SelectGuideChainCommand property.
		/// </summary>
		[DisplayName("SelectGuideChainCommand")]
		public ICommand SelectGuideChainCommand { get { return m_SelectGuideChainCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the SelectGuideChainCommand property.
		/// </summary>
		void DestroySelectGuideChainCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_SelectGuideChainCommand;
			m_SelectGuideChainCommand = null;
			RaisePropertyChanged("SelectGuideChainCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroySelectGuideChainCommandProperty

		/// <summary>
		/// Command used to bind the RemoveGuideChainCommand property.
		/// </summary>
		[DisplayName("RemoveGuideChainCommand")]
		public ICommand RemoveGuideChainCommand { get { return m_RemoveGuideChainCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the RemoveGuideChainCommand property.
		/// </summary>
		void DestroyRemoveGuideChainCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_RemoveGuideChainCommand;
			m_RemoveGuideChainCommand = null;
			RaisePropertyChanged("RemoveGuideChainCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyRemoveGuideChainCommandProperty

		/// <summary>
		/// Command used to bind the TargetBodyNameGotFocusCommand property.
		/// </summary>
		[DisplayName("TargetBodyNameGotFocusCommand")]
		public ICommand TargetBodyNameGotFocusCommand { get { return m_TargetBodyNameGotFocusCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the TargetBodyNameGotFocusCommand property.
		/// </summary>
		void DestroyTargetBodyNameGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_TargetBodyNameGotFocusCommand;
			m_TargetBodyNameGotFocusCommand = null;
			RaisePropertyChanged("TargetBodyNameGotFocusCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyTargetBodyNameGotFocusCommandProperty

		/// <summary>
		/// Command used to bind the TargetBodyNameLostFocusCommand property.
		/// </summary>
		[DisplayName("TargetBodyNameLostFocusCommand")]
		public ICommand TargetBodyNameLostFocusCommand { get { return m_TargetBodyNameLostFocusCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the TargetBodyNameLostFocusCommand property.
		/// </summary>
		void DestroyTargetBodyNameLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_TargetBodyNameLostFocusCommand;
			m_TargetBodyNameLostFocusCommand = null;
			RaisePropertyChanged("TargetBodyNameLostFocusCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyTargetBodyNameLostFocusCommandProperty

		/// <summary>
		/// Command used to bind the AlongChainNameGotFocusCommand property.
		/// </summary>
		[DisplayName("AlongChainNameGotFocusCommand")]
		public ICommand AlongChainNameGotFocusCommand { get { return m_AlongChainNameGotFocusCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the AlongChainNameGotFocusCommand property.
		/// </summary>
		void DestroyAlongChainNameGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_AlongChainNameGotFocusCommand;
			m_AlongChainNameGotFocusCommand = null;
			RaisePropertyChanged("AlongChainNameGotFocusCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyAlongChainNameGotFocusCommandProperty

		/// <summary>
		/// Command used to bind the AlongChainNameLostFocusCommand property.
		/// </summary>
		[DisplayName("AlongChainNameLostFocusCommand")]
		public ICommand AlongChainNameLostFocusCommand { get { return m_AlongChainNameLostFocusCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the AlongChainNameLostFocusCommand property.
		/// </summary>
		void DestroyAlongChainNameLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_AlongChainNameLostFocusCommand;
			m_AlongChainNameLostFocusCommand = null;
			RaisePropertyChanged("AlongChainNameLostFocusCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyAlongChainNameLostFocusCommandProperty

		/// <summary>
		/// Command used to bind the GuideChainNameGotFocusCommand property.
		/// </summary>
		[DisplayName("GuideChainNameGotFocusCommand")]
		public ICommand GuideChainNameGotFocusCommand { get { return m_GuideChainNameGotFocusCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the GuideChainNameGotFocusCommand property.
		/// </summary>
		void DestroyGuideChainNameGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_GuideChainNameGotFocusCommand;
			m_GuideChainNameGotFocusCommand = null;
			RaisePropertyChanged("GuideChainNameGotFocusCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyGuideChainNameGotFocusCommandProperty

		/// <summary>
		/// Command used to bind the GuideChainNameLostFocusCommand property.
		/// </summary>
		[DisplayName("GuideChainNameLostFocusCommand")]
		public ICommand GuideChainNameLostFocusCommand { get { return m_GuideChainNameLostFocusCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the GuideChainNameLostFocusCommand property.
		/// </summary>
		void DestroyGuideChainNameLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_GuideChainNameLostFocusCommand;
			m_GuideChainNameLostFocusCommand = null;
			RaisePropertyChanged("GuideChainNameLostFocusCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyGuideChainNameLostFocusCommandProperty

		/// <summary>
		/// Command used to bind the ListGotFocusCommand property.
		/// </summary>
		[DisplayName("ListGotFocusCommand")]
		public ICommand ListGotFocusCommand { get { return m_ListGotFocusCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the ListGotFocusCommand property.
		/// </summary>
		void DestroyListGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_ListGotFocusCommand;
			m_ListGotFocusCommand = null;
			RaisePropertyChanged("ListGotFocusCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyListGotFocusCommandProperty

		/// <summary>
		/// Command used to bind the ListLostFocusCommand property.
		/// </summary>
		[DisplayName("ListLostFocusCommand")]
		public ICommand ListLostFocusCommand { get { return m_ListLostFocusCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the ListLostFocusCommand property.
		/// </summary>
		void DestroyListLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_ListLostFocusCommand;
			m_ListLostFocusCommand = null;
			RaisePropertyChanged("ListLostFocusCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyListLostFocusCommandProperty

		/// <summary>
		/// Command used to bind the EndProfileListGotFocusCommand property.
		/// </summary>
		[DisplayName("EndProfileListGotFocusCommand")]
		public ICommand EndProfileListGotFocusCommand { get { return m_EndProfileListGotFocusCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the EndProfileListGotFocusCommand property.
		/// </summary>
		void DestroyEndProfileListGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_EndProfileListGotFocusCommand;
			m_EndProfileListGotFocusCommand = null;
			RaisePropertyChanged("EndProfileListGotFocusCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyEndProfileListGotFocusCommandProperty

		/// <summary>
		/// Command used to bind the EndProfileListLostFocusCommand property.
		/// </summary>
		[DisplayName("EndProfileListLostFocusCommand")]
		public ICommand EndProfileListLostFocusCommand { get { return m_EndProfileListLostFocusCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the EndProfileListLostFocusCommand property.
		/// </summary>
		void DestroyEndProfileListLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_EndProfileListLostFocusCommand;
			m_EndProfileListLostFocusCommand = null;
			RaisePropertyChanged("EndProfileListLostFocusCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroyEndProfileListLostFocusCommandProperty

		/// <summary>
		/// Command used to bind the SetAlignmentCommand property.
		/// </summary>
		[DisplayName("SetAlignmentCommand")]
		public ICommand SetAlignmentCommand { get { return m_SetAlignmentCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the SetAlignmentCommand property.
		/// </summary>
		void DestroySetAlignmentCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_SetAlignmentCommand;
			m_SetAlignmentCommand = null;
			RaisePropertyChanged("SetAlignmentCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroySetAlignmentCommandProperty

		/// <summary>
		/// Command used to bind the SetLockDirectionByCommand property.
		/// </summary>
		[DisplayName("SetLockDirectionByCommand")]
		public ICommand SetLockDirectionByCommand { get { return m_SetLockDirectionByCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the SetLockDirectionByCommand property.
		/// </summary>
		void DestroySetLockDirectionByCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_SetLockDirectionByCommand;
			m_SetLockDirectionByCommand = null;
			RaisePropertyChanged("SetLockDirectionByCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroySetLockDirectionByCommandProperty

		/// <summary>
		/// Command used to bind the SetSectionToTwistCommand property.
		/// </summary>
		[DisplayName("SetSectionToTwistCommand")]
		public ICommand SetSectionToTwistCommand { get { return m_SetSectionToTwistCommand; } }

		/// <summary>
		/// Destroy the view-model bound to the SetSectionToTwistCommand property.
		/// </summary>
		void DestroySetSectionToTwistCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand old = m_SetSectionToTwistCommand;
			m_SetSectionToTwistCommand = null;
			RaisePropertyChanged("SetSectionToTwistCommand");

			// Dispose of the ICommand as needed.
			var disposer = old as IDisposable;
			if (disposer != null) {
				disposer.Dispose();
			} // if
			GC.KeepAlive(this);
		} // DestroySetSectionToTwistCommandProperty

		/// <summary>
		/// Destroys the Preview property.
		/// </summary>
		void DestroyPreviewProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel vm = m_Preview;
			m_Preview = null;
			// Listeners are told the property is now null before the old child view-model is
			// disposed, so no binding reads a disposed instance.
			RaisePropertyChanged("Preview");
			if (vm != null) {
				vm.Dispose();
			}
			GC.KeepAlive(this);
		} // Preview

		/// <summary>
		/// Destroys the TargetBodyName property.
		/// </summary>
		void DestroyTargetBodyNameProperty()
		{
			m_InPropertyDestroyer = true;
			EditableStringViewModel vm = m_TargetBodyName;
			m_TargetBodyName = null;
			RaisePropertyChanged("TargetBodyName");
			if (vm != null) {
				vm.Dispose();
			}
			GC.KeepAlive(this);
		} // TargetBodyName

		/// <summary>
		/// Destroys the CreateASingleOperation property.
		/// </summary>
		void DestroyCreateASingleOperationProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel vm = m_CreateASingleOperation;
			m_CreateASingleOperation = null;
			RaisePropertyChanged("CreateASingleOperation");
			if (vm != null) {
				vm.Dispose();
			}
			GC.KeepAlive(this);
		} // CreateASingleOperation

		/// <summary>
		/// Destroys the Name property.
		/// </summary>
		void DestroyNameProperty()
		{
			m_InPropertyDestroyer = true;
			EditableStringViewModel vm = m_Name;
			m_Name = null;
			RaisePropertyChanged("Name");
			if (vm != null) {
				vm.Dispose();
			}
			GC.KeepAlive(this);
		} // Name

		/// <summary>
		/// Destroys the Alignment property.
		/// </summary>
		void DestroyAlignmentProperty()
		{
			m_InPropertyDestroyer = true;
			EditableIntViewModel vm = m_Alignment;
			m_Alignment = null;
			RaisePropertyChanged("Alignment");
			if (vm != null) {
				vm.Dispose();
			}
			GC.KeepAlive(this);
		} // Alignment

		/// <summary>
		/// Destroys the DirectionLocking property.
		/// </summary>
		void DestroyDirectionLockingProperty()
		{
			m_InPropertyDestroyer = true;
			EditableIntViewModel vm = m_DirectionLocking;
			m_DirectionLocking = null;
			// Disposing the old DirectionLocking child here does not remove
			// OnDirectionLockingValuePropertyChanged from it. Dispose(bool) detaches that handler
			// only while the field is still set.
			RaisePropertyChanged("DirectionLocking");
			if (vm != null) {
				vm.Dispose();
			}
			GC.KeepAlive(this);
		} // DirectionLocking

		/// <summary>
		/// Destroys the TwistType property.
		/// </summary>
		void DestroyTwistTypeProperty()
		{
			m_InPropertyDestroyer = true;
			EditableIntViewModel vm = m_TwistType;
			m_TwistType = null;
			// As with DirectionLocking, the OnTwistValuePropertyChanged handler is removed only by
			// Dispose(bool) while m_TwistType is still non-null.
			RaisePropertyChanged("TwistType");
			if (vm != null) {
				vm.Dispose();
			}
			GC.KeepAlive(this);
		} // TwistType

		/// <summary>
		/// Destroys the TwistAngle property.
		/// </summary>
		void DestroyTwistAngleProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel vm = m_TwistAngle;
			m_TwistAngle = null;
			RaisePropertyChanged("TwistAngle");
			if (vm != null) {
				vm.Dispose();
			}
			GC.KeepAlive(this);
		} // TwistAngle

		/// <summary>
		/// Destroys the AlongChainName property.
		/// </summary>
		void DestroyAlongChainNameProperty()
		{
			m_InPropertyDestroyer = true;
			EditableStringViewModel vm = m_AlongChainName;
			m_AlongChainName = null;
			RaisePropertyChanged("AlongChainName");
			if (vm != null) {
				vm.Dispose();
			}
			GC.KeepAlive(this);
		} // AlongChainName

		/// <summary>
		/// Destroys the GuideChainName property.
		/// </summary>
		void DestroyGuideChainNameProperty()
		{
			m_InPropertyDestroyer = true;
			EditableStringViewModel vm = m_GuideChainName;
			m_GuideChainName = null;
			RaisePropertyChanged("GuideChainName");
			if (vm != null) {
				vm.Dispose();
			}
			GC.KeepAlive(this);
		} // GuideChainName

		/// <summary>
		/// Destroys the DoNotCreateModelHistory property.
		/// </summary>
		void DestroyDoNotCreateModelHistoryProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel vm = m_DoNotCreateModelHistory;
			m_DoNotCreateModelHistory = null;
			RaisePropertyChanged("DoNotCreateModelHistory");
			if (vm != null) {
				vm.Dispose();
			}
			GC.KeepAlive(this);
		} // DoNotCreateModelHistory

		/// <summary>
		/// Gets the SolidChainReferences property.
		/// </summary>
		public ChainReferenceViewModelCollection SolidChainReferences { get { return m_SolidChainReferences; } }

		/// <summary>
		/// Destroys the SolidChainReferences property.
		/// </summary>
		void DestroySolidChainReferencesProperty()
		{
			m_InPropertyDestroyer = true;
			ChainReferenceViewModelCollection vm = m_SolidChainReferences;
			m_SolidChainReferences = null;
			// The collection is reported as null first and disposed afterwards, so bound item
			// lists let go of their items before they are torn down.
			RaisePropertyChanged("SolidChainReferences");
			if (vm != null) {
				vm.Dispose();
			}
			GC.KeepAlive(this);
		} // SolidChainReferences

		/// <summary>
		/// Gets the SolidEndProfileChainReferences property.
		/// </summary>
		public ChainReferenceViewModelCollection SolidEndProfileChainReferences { get { return m_SolidEndProfileChainReferences; } }

		/// <summary>
		/// Destroys the SolidEndProfileChainReferences property.
		/// </summary>
		void DestroySolidEndProfileChainReferencesProperty()
		{
			m_InPropertyDestroyer = true;
			ChainReferenceViewModelCollection vm = m_SolidEndProfileChainReferences;
			m_SolidEndProfileChainReferences = null;
			RaisePropertyChanged("SolidEndProfileChainReferences");
			if (vm != null) {
				vm.Dispose();
			}
			GC.KeepAlive(this);
		} // SolidEndProfileChainReferences

		/// <summary>
		/// Gets and sets a value indicating whether a twist is applied to the sweep.
		/// </summary>
		/// <value>
		/// true if the TwistType holds a twist section; otherwise false.
		/// </value>
		public bool HasTwist {
			// MarshalAs U1 marshals the bool as a single byte for callers across the interop
			// boundary.
			[return: MarshalAs(UnmanagedType.U1)]
			get { GC.KeepAlive(this); return (TwistType.Value == 0) ? false : true; }
			[param:MarshalAs(UnmanagedType.U1)]
			set { TwistType.Value = value ? (int)m_SectionToTwist : (int)0; GC.KeepAlive(this); } 
		} // HasTwist

		/// <summary>
		/// Gets and sets the values indicating which section to apply the twist to.
		/// </summary>
		/// <value>
		/// One of the values from the TwistSection value indicating which section to change the twist in.
		/// </value>
		public TwistSection SectionToTwist {
			get {
				// The cache is refreshed only while a twist is active. When TwistType.Value is 0
				// the getter returns the remembered section, so the option list keeps showing the
				// last choice instead of casting 0 to a value outside the enum.
				if (HasTwist) m_SectionToTwist = (TwistSection)TwistType.Value;
				GC.KeepAlive(this);
				return m_SectionToTwist;
			}
			set {
				// TwistType is written only when the new section differs from the cached one.
				// Choosing the already-cached section while the twist is off leaves TwistType at
				// 0, so the twist stays off. Choosing a different section writes a non-zero value
				// and so also switches the twist on.
				if (value != m_SectionToTwist) {
					m_SectionToTwist = value;
					// Writing TwistType.Value raises its "Value" change, which
					// OnTwistValuePropertyChanged turns into HasTwist and SectionToTwist
					// notifications. No explicit RaisePropertyChanged is needed here.
					TwistType.Value = (int)value;
				}
				GC.KeepAlive(this);
			}
		} // SectionToTwist

		/// <summary>
		/// Gets and sets a value indicating whether the sweep is to be locked to a certain direction or not.
		/// </summary>
		/// <value>
		/// true if the DirectionLocking holds a lock method; otherwise false.
		/// </value>
		public bool IsDirectionLocked {
			[return: MarshalAs(UnmanagedType.U1)]
			get { GC.KeepAlive(this); return (DirectionLocking.Value == 0) ? false : true; }
			[param:MarshalAs(UnmanagedType.U1)]
			set { DirectionLocking.Value = value ? (int)m_LockDirectionBy : (int)0; GC.KeepAlive(this); } 
		} // IsDirectionLocked

		/// <summary>
		/// Gets and sets the path along which the direction will be locked.
		/// </summary>
		/// <value>
		/// One of the values from the LockMethod type indicating which path to use for the direction lock.
		/// </value>
		public LockMethod LockDirectionBy {
			get {
				// The cache is read back from DirectionLocking only while locked, so 0 is never
				// cast to LockMethod.
				if (IsDirectionLocked) m_LockDirectionBy = (LockMethod)DirectionLocking.Value;
				GC.KeepAlive(this);
				return m_LockDirectionBy;
			}

			set {
				// The same rule as SectionToTwist applies: picking the cached method while
				// unlocked writes nothing and leaves the lock off, and picking a different method
				// locks with it.
				if (value != m_LockDirectionBy) {
					m_LockDirectionBy = value;
					DirectionLocking.Value = (int)value;
				}
				GC.KeepAlive(this);
			}
		} // LockDirectionBy

		/// <summary>
		/// Set the operation type.
		/// </summary>
		/// <param name="value">
		/// One of the values from the SolidOperationType value indicating what operation to create.
		/// </param>
		void OnSetOperationTypeCommand(int value) {
			// OperationType is one of the names that also raises EnableCutBoss.
			OperationType = value;
		} // OnSetOperationTypeCommand

		/// <summary>
		/// Set the alignment type.
		/// </summary>
		/// <param name="value">
		/// One of the values from the SolidSweepAlignment value indicating what alignment type to use.
		/// </param>
		void OnSetAlignmentCommand(int value) {
			// The integer is stored unchecked. Alignment.Value also feeds the EnableCutBoss
			// notification through RaisePropertyChanged.
			Alignment.Value = value;
			GC.KeepAlive(this);
		} // OnSetAlignmentCommand

		/// <summary>
		/// Set the LockDirectionBy value.
		/// </summary>
		/// <param name="value">
		/// One of the values from the LockMethod value.
		/// </param>
		void OnSetLockDirectionByCommand(string value) {
			// The parameter is the enum member name as a string, such as "Rotation". An unknown
			// name makes Enum.Parse throw ArgumentException. A numeric string parses even when it
			// matches no member and is then written to DirectionLocking as is.
			LockDirectionBy = (LockMethod)Enum.Parse(typeof(LockMethod), value);
			GC.KeepAlive(this);
		} // OnSetLockDirectionByCommand

		/// <summary>
		/// Set the SectionToTwist value.
		/// </summary>
		/// <param name="value">
		/// One of the values from the TwistSection value.
		/// </param>
		void OnSetSectionToTwistCommand(string value) {
			// The parameter is a TwistSection name. An unknown name throws ArgumentException, and
			// a numeric string outside 1 to 3 is passed through to TwistType unchanged.
			SectionToTwist = (TwistSection)Enum.Parse(typeof(TwistSection), value);
			GC.KeepAlive(this);
		} // OnSetSectionToTwistCommand

		/// <summary>
		/// This method is called when the PropertyChanged event is raised by the Twist view-model.
		/// </summary>
		/// <param name="sender">The original event source.</param>
		/// <param name="e">Additional event data.</param>
		void OnTwistValuePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
			const string targetPropertyName = "Value";
			// Only changes of "Value" affect the derived HasTwist and SectionToTwist, so other
			// property notifications from the child view-model are ignored.
			if (e.PropertyName == targetPropertyName) {
				RaisePropertyChanged("HasTwist");
				RaisePropertyChanged("SectionToTwist");
			}
		} // OnTwistValuePropertyChanged

		/// <summary>
		/// This method is called when the PropertyChanged event is raised by the DirectionLocking view-model.
		/// </summary>
		/// <param name="sender">The original event source.</param>
		/// <param name="e">Additional event data.</param>
		void OnDirectionLockingValuePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
			const string targetPropertyName = "Value";
			// Only "Value" changes alter IsDirectionLocked and LockDirectionBy, so other
			// notifications are ignored.
			if (e.PropertyName == targetPropertyName) {
				RaisePropertyChanged("IsDirectionLocked");
				RaisePropertyChanged("LockDirectionBy");
			}
		} // OnDirectionLockingValuePropertyChanged


		public EditableIntViewModel Alignment
		{
			get { return m_Alignment; }
		}

		public EditableIntViewModel DirectionLocking
		{
			get { return m_DirectionLocking; }
		}

		private int m_OperationType;

		public int OperationType
		{
			get { return m_OperationType; }
			set
			{
				m_OperationType = value;
				RaisePropertyChanged("OperationType");
			}
		}

		public EditableIntViewModel TwistType
		{
			get { return m_TwistType; }
		}
	} // SolidsSweepManagerViewModel
} // JalnoNor.ViewModels
