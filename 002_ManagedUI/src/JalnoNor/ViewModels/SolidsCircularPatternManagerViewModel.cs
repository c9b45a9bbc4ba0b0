/*
 * Holds bindable state for a dialog: a set of commands, editable wrappers for values such as a
 * name, an instance count, a center point string and an angle, two reference collections, and two
 * integer settings that private handlers write by number. Every held object has a matching
 * teardown method. It sets m_InPropertyDestroyer, clears the field, raises PropertyChanged with
 * the property's name, and only then disposes the old object, so anything bound to the property
 * sees null before that object is released. The Dispose override records the first call and always
 * passes on to the base class's Dispose.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using global::ManagedUI.Interop;

#pragma warning disable 1591
#pragma warning disable 1572
#pragma warning disable 1573
#pragma warning disable 0114
#pragma warning disable 109
#pragma warning disable 1591

namespace JalnoNor.ViewModels {
	/// <summary>
	/// Adds commands, editable values and two int settings on top of ColorDialogViewModel;
	/// everything it holds is a managed object reached through a private field.
	/// </summary>
	public class SolidsCircularPatternManagerViewModel : ColorDialogViewModel 
	{
	
		/// <summary>
		/// Only records that Dispose(true) has run once; it does not stop the base call from
		/// running again on a later Dispose.
		/// </summary>
		private		bool	m_IsDisposed;
		[DisplayName("PreviewCommand")]
		public		ICommand	PreviewCommand => m_PreviewCommand;
		private		System.Windows.Input.ICommand	m_PreviewCommand;
		/// <summary>
		/// Tears the command down in a fixed order: flag, clear, notify, dispose. Clearing first
		/// means a PropertyChanged handler that reads PreviewCommand gets null rather than a
		/// command about to be disposed. Disposing last means listeners have already dropped it.
		/// ICommand need not be disposable, so the type test skips Dispose for plain commands. The
		/// method takes no arguments and returns nothing, which matches the Action that the base
		/// class's RegisterPropertyDestroyer collects.
		/// </summary>
		private		void	DestroyPreviewCommandProperty()
		{
			// Set before the notification, so code reached from it, such as an override of
			// RaisePropertyChanged, can see that the change comes from teardown.
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_PreviewCommand;
				m_PreviewCommand = null;
				RaisePropertyChanged("PreviewCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			// Keeps this instance reachable up to the end of the teardown.
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("OKNewCommand")]
		public		ICommand	OKNewCommand => m_OKNewCommand;
		private		System.Windows.Input.ICommand	m_OKNewCommand;
		/// <summary>
		/// Same clear, notify, dispose order as the preview command; a command that is not
		/// IDisposable is simply dropped.
		/// </summary>
		private		void	DestroyOKNewCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_OKNewCommand;
				m_OKNewCommand = null;
				RaisePropertyChanged("OKNewCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("OKRegenCommand")]
		public		ICommand	OKRegenCommand => m_OKRegenCommand;
		private		System.Windows.Input.ICommand	m_OKRegenCommand;
		private		void	DestroyOKRegenCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_OKRegenCommand;
				m_OKRegenCommand = null;
				RaisePropertyChanged("OKRegenCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("SetPatternTypeCommand")]
		public		ICommand	SetPatternTypeCommand => m_SetPatternTypeCommand;
		private		System.Windows.Input.ICommand	m_SetPatternTypeCommand;
		/// <summary>
		/// Clears the command only; OperationType keeps whatever value the command last set.
		/// </summary>
		private		void	DestroySetPatternTypeCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_SetPatternTypeCommand;
				m_SetPatternTypeCommand = null;
				RaisePropertyChanged("SetPatternTypeCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("SelectSolidBodyCommand")]
		public		ICommand	SelectSolidBodyCommand => m_SelectSolidBodyCommand;
		private		System.Windows.Input.ICommand	m_SelectSolidBodyCommand;
		private		void	DestroySelectSolidBodyCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_SelectSolidBodyCommand;
				m_SelectSolidBodyCommand = null;
				RaisePropertyChanged("SelectSolidBodyCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("TargetBodyNameGotFocusCommand")]
		public		ICommand	TargetBodyNameGotFocusCommand => m_TargetBodyNameGotFocusCommand;
		private		System.Windows.Input.ICommand	m_TargetBodyNameGotFocusCommand;
		/// <summary>
		/// The got-focus and lost-focus commands for the target body name are torn down separately,
		/// so each must be run for both to be released.
		/// </summary>
		private		void	DestroyTargetBodyNameGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_TargetBodyNameGotFocusCommand;
				m_TargetBodyNameGotFocusCommand = null;
				RaisePropertyChanged("TargetBodyNameGotFocusCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("TargetBodyNameLostFocusCommand")]
		public		ICommand	TargetBodyNameLostFocusCommand => m_TargetBodyNameLostFocusCommand;
		private		System.Windows.Input.ICommand	m_TargetBodyNameLostFocusCommand;
		private		void	DestroyTargetBodyNameLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_TargetBodyNameLostFocusCommand;
				m_TargetBodyNameLostFocusCommand = null;
				RaisePropertyChanged("TargetBodyNameLostFocusCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("AddSelectionCommand")]
		public		ICommand	AddSelectionCommand => m_AddSelectionCommand;
		private		System.Windows.Input.ICommand	m_AddSelectionCommand;
		/// <summary>
		/// If the field is already null, this still raises PropertyChanged("AddSelectionCommand")
		/// and disposes nothing.
		/// </summary>
		private		void	DestroyAddSelectionCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_AddSelectionCommand;
				m_AddSelectionCommand = null;
				RaisePropertyChanged("AddSelectionCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("MakeSelectionCommand")]
		public		ICommand	MakeSelectionCommand => m_MakeSelectionCommand;
		private		System.Windows.Input.ICommand	m_MakeSelectionCommand;
		private		void	DestroyMakeSelectionCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_MakeSelectionCommand;
				m_MakeSelectionCommand = null;
				RaisePropertyChanged("MakeSelectionCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("DeleteEntityCommand")]
		public		ICommand	DeleteEntityCommand => m_DeleteEntityCommand;
		private		System.Windows.Input.ICommand	m_DeleteEntityCommand;
		private		void	DestroyDeleteEntityCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_DeleteEntityCommand;
				m_DeleteEntityCommand = null;
				RaisePropertyChanged("DeleteEntityCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("SetCenterPointCommand")]
		public		ICommand	SetCenterPointCommand => m_SetCenterPointCommand;
		private		System.Windows.Input.ICommand	m_SetCenterPointCommand;
		private		void	DestroySetCenterPointCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_SetCenterPointCommand;
				m_SetCenterPointCommand = null;
				RaisePropertyChanged("SetCenterPointCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("SetDistributionCommand")]
		public		ICommand	SetDistributionCommand => m_SetDistributionCommand;
		private		System.Windows.Input.ICommand	m_SetDistributionCommand;
		private		void	DestroySetDistributionCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_SetDistributionCommand;
				m_SetDistributionCommand = null;
				RaisePropertyChanged("SetDistributionCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("RemoveInstanceCommand")]
		public		ICommand	RemoveInstanceCommand => m_RemoveInstanceCommand;
		private		System.Windows.Input.ICommand	m_RemoveInstanceCommand;
		private		void	DestroyRemoveInstanceCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_RemoveInstanceCommand;
				m_RemoveInstanceCommand = null;
				RaisePropertyChanged("RemoveInstanceCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("ResetInstanceCommand")]
		public		ICommand	ResetInstanceCommand => m_ResetInstanceCommand;
		private		System.Windows.Input.ICommand	m_ResetInstanceCommand;
		private		void	DestroyResetInstanceCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_ResetInstanceCommand;
				m_ResetInstanceCommand = null;
				RaisePropertyChanged("ResetInstanceCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("ListGotFocusCommand")]
		public		ICommand	ListGotFocusCommand => m_ListGotFocusCommand;
		private		System.Windows.Input.ICommand	m_ListGotFocusCommand;
		private		void	DestroyListGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_ListGotFocusCommand;
				m_ListGotFocusCommand = null;
				RaisePropertyChanged("ListGotFocusCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("ListLostFocusCommand")]
		public		ICommand	ListLostFocusCommand => m_ListLostFocusCommand;
		private		System.Windows.Input.ICommand	m_ListLostFocusCommand;
		private		void	DestroyListLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_ListLostFocusCommand;
				m_ListLostFocusCommand = null;
				RaisePropertyChanged("ListLostFocusCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("ResultListGotFocusCommand")]
		public		ICommand	ResultListGotFocusCommand => m_ResultListGotFocusCommand;
		private		System.Windows.Input.ICommand	m_ResultListGotFocusCommand;
		private		void	DestroyResultListGotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_ResultListGotFocusCommand;
				m_ResultListGotFocusCommand = null;
				RaisePropertyChanged("ResultListGotFocusCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		[DisplayName("ResultListLostFocusCommand")]
		public		ICommand	ResultListLostFocusCommand => m_ResultListLostFocusCommand;
		private		System.Windows.Input.ICommand	m_ResultListLostFocusCommand;
		private		void	DestroyResultListLostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
				System.Windows.Input.ICommand disposable = m_ResultListLostFocusCommand;
				m_ResultListLostFocusCommand = null;
				RaisePropertyChanged("ResultListLostFocusCommand");
				if (disposable is System.IDisposable casted) 
					casted.Dispose();
			System.GC.KeepAlive(this);
		}
	
		/// <summary>
		/// Editable wrappers are disposed through a null check and a direct Dispose call, not a
		/// type test, because the field's declared type exposes Dispose. An already-cleared field
		/// skips disposal but still raises PropertyChanged("Preview").
		/// </summary>
		private		void	DestroyPreviewProperty()
		{
			m_InPropertyDestroyer = true;
				var disposable = m_Preview;
				m_Preview = null;
				RaisePropertyChanged("Preview");
				if (disposable != null) 
					disposable.Dispose();
			System.GC.KeepAlive(this);
		}
		private		void	DestroyNameProperty()
		{
			m_InPropertyDestroyer = true;
				var disposable = m_Name;
				m_Name = null;
				RaisePropertyChanged("Name");
				if (disposable != null) 
					disposable.Dispose();
			System.GC.KeepAlive(this);
		}
		private		void	DestroyDoNotCreateModelHistoryProperty()
		{
			m_InPropertyDestroyer = true;
				var disposable = m_DoNotCreateModelHistory;
				m_DoNotCreateModelHistory = null;
				RaisePropertyChanged("DoNotCreateModelHistory");
				if (disposable != null) 
					disposable.Dispose();
			System.GC.KeepAlive(this);
		}
		private		void	DestroyTargetBodyNameProperty()
		{
			m_InPropertyDestroyer = true;
				var disposable = m_TargetBodyName;
				m_TargetBodyName = null;
				RaisePropertyChanged("TargetBodyName");
				if (disposable != null) 
					disposable.Dispose();
			System.GC.KeepAlive(this);
		}
		/// <summary>
		/// Calling this twice raises PropertyChanged("Instances") twice; the second time the old
		/// value is null and nothing is disposed.
		/// </summary>
		private		void	DestroyInstancesProperty()
		{
			m_InPropertyDestroyer = true;
				var disposable = m_Instances;
				m_Instances = null;
				RaisePropertyChanged("Instances");
				if (disposable != null) 
					disposable.Dispose();
			System.GC.KeepAlive(this);
		}
		private		void	DestroyCenterPointStringProperty()
		{
			m_InPropertyDestroyer = true;
				var disposable = m_CenterPointString;
				m_CenterPointString = null;
				RaisePropertyChanged("CenterPointString");
				if (disposable != null) 
					disposable.Dispose();
			System.GC.KeepAlive(this);
		}
		private		void	DestroyAngleProperty()
		{
			m_InPropertyDestroyer = true;
				var disposable = m_Angle;
				m_Angle = null;
				RaisePropertyChanged("Angle");
				if (disposable != null) 
					disposable.Dispose();
			System.GC.KeepAlive(this);
		}
		private		void	DestroyTotalSweepAngleProperty()
		{
			m_InPropertyDestroyer = true;
				var disposable = m_TotalSweepAngle;
				m_TotalSweepAngle = null;
				RaisePropertyChanged("TotalSweepAngle");
				if (disposable != null) 
					disposable.Dispose();
			System.GC.KeepAlive(this);
		}
		private		void	DestroyReverseProperty()
		{
			m_InPropertyDestroyer = true;
				var disposable = m_Reverse;
				m_Reverse = null;
				RaisePropertyChanged("Reverse");
				if (disposable != null) 
					disposable.Dispose();
			System.GC.KeepAlive(this);
		}
		/// <summary>
		/// Has no setter, so listeners learn that the collection was removed only from the
		/// PropertyChanged raised by DestroySolidInstanceReferencesProperty.
		/// </summary>
		public		SolidInstanceReferenceViewModelCollection	SolidInstanceReferences => m_SolidInstanceReferences;
		private		void	DestroySolidInstanceReferencesProperty()
		{
			m_InPropertyDestroyer = true;
				var disposable = m_SolidInstanceReferences;
				m_SolidInstanceReferences = null;
				RaisePropertyChanged("SolidInstanceReferences");
				if (disposable != null) 
					disposable.Dispose();
			System.GC.KeepAlive(this);
		}
		/// <summary>
		/// The base class's CreateSolidEntityReferences builds this collection type from a native
		/// collection pointer and writes it through a ref parameter of this type.
		/// </summary>
		public		SolidEntityReferenceViewModelCollection	SolidEntityReferences => m_SolidEntityReferences;
		private		void	DestroySolidEntityReferencesProperty()
		{
			m_InPropertyDestroyer = true;
				var disposable = m_SolidEntityReferences;
				m_SolidEntityReferences = null;
				RaisePropertyChanged("SolidEntityReferences");
				if (disposable != null) 
					disposable.Dispose();
			System.GC.KeepAlive(this);
		}
		/// <summary>
		/// Backing fields for the editable values; each one is cleared and disposed by the matching
		/// teardown method above.
		/// </summary>
		private		EditableBoolViewModel	m_Preview;
		private		EditableStringViewModel	m_Name;
		private		EditableBoolViewModel	m_DoNotCreateModelHistory;
		private		EditableStringViewModel	m_TargetBodyName;
		private		EditableIntViewModel	m_Instances;
		private		EditableStringViewModel	m_CenterPointString;
		private		EditableDoubleViewModel	m_Angle;
		private		EditableBoolViewModel	m_TotalSweepAngle;
		private		EditableBoolViewModel	m_Reverse;
		private		SolidInstanceReferenceViewModelCollection	m_SolidInstanceReferences;
		private		SolidEntityReferenceViewModelCollection	m_SolidEntityReferences;
		/// <summary>
		/// Writes the argument through the OperationType setter, so notification happens there; for
		/// example, 2 sets m_OperationType to 2 and raises PropertyChanged("OperationType").
		/// </summary>
		private	void OnSetPatternTypeCommand(int value)
	        {
		    OperationType = value;
		}

	        /// <summary>
	        /// Same as the pattern-type handler but for Distribution; any int is accepted as given.
	        /// </summary>
	        private	void OnSetDistributionCommand(int value)
	        {
		    Distribution = value;
		}

        	/// <summary>
        	/// When disposing, marks the first call and then, in a finally block, always calls
        	/// base.Dispose(true), so the base runs on repeat calls and even if the marking throws.
        	/// When not disposing, it has no work of its own and passes straight to
        	/// base.Dispose(false).
        	/// </summary>
        	[HandleProcessCorruptedStateExceptions]
		protected	override	void Dispose(bool 		disposing)
		{
			if (disposing) 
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
		      		{
    						  }
    						  finally
    					{
						base.Dispose(false);
    					}
			}
		}

		private int m_Distribution;

		/// <summary>
		/// The setter notifies on every assignment, even an unchanged value: setting 3 while it is
		/// already 3 still raises PropertyChanged("Distribution").
		/// </summary>
		public int Distribution
		{
			get { return m_Distribution; }
			set
			{
				m_Distribution = value;
				RaisePropertyChanged("Distribution");
			}
		}

		private int m_OperationType;

		/// <summary>
		/// Same unconditional notify as Distribution; OnSetPatternTypeCommand writes through this
		/// setter.
		/// </summary>
		public int OperationType
		{
			get { return m_OperationType; }
			set
			{
				m_OperationType = value;
				RaisePropertyChanged("OperationType");
			}
		}
	}
}
