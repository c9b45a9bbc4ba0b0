/*
 * Exposes a two-distance chamfer dialog to WPF binding, with commands that forward to the native
 * manager and editable values for the options, both distances, the feature name and the list of
 * solid entity references. The base constructor runs first and builds OK, Cancel and Help. This
 * constructor then builds ten more commands and the editable values, storing each one through a
 * private setter. Every setter follows the same pattern: a non-null value registers a lambda back
 * into that setter with the base, a changed reference is stored, PropertyChanged is raised with
 * the property name, and the replaced object is disposed. Passing null through one of those
 * lambdas therefore clears the property and disposes what it held.
 */
using System;
namespace JalnoNor.Interop
{
	/// <summary> Proxy Class for COM object 'SolidsChamferTwoDistanceManager' </summary>
	public class SolidsChamferTwoDistanceManagerViewModel : JalnoNor.Interop.StandardDialogViewModel
	{
		/// <summary>
		/// Set to true by the first Dispose(true) call and never reset; nothing in this class reads
		/// it to skip work.
		/// </summary>
		private bool m_IsDisposed = false;
		public unsafe SolidsChamferTwoDistanceManagerViewModel(global::ISolidsChamferTwoDistanceManager* pNativeModel) : base(pNativeModel)
		{
			// Each lambda reads NativeModel when the command executes, not when it is built, so
			// the call goes to whatever model the base exposes at that moment.
			PreviewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnPreviewCommand());
			// OKNew forwards to the same native OnOKCommand entry as the base OK command, while
			// OKRegen has its own OnOKRegenCommand entry.
			OKNewCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
			OKRegenCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKRegenCommand());
			RemoveSolidEntityCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnRemoveSolidEntityCommand());
			AddSelectionCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnAddSelectionCommand());
			ReselectAllCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnReselectAllCommand());
			SwitchReferenceFaceCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSwitchReferenceFaceCommand());
			SwitchAllReferenceFacesCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnSwitchAllReferenceFacesCommand());
			// ListGotFocus and ListLostFocus forward to two separate native handlers, so a view
			// that binds both reports entering and leaving the list as two distinct calls.
			ListGotFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListGotFocusCommand());
			ListLostFocusCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnListLostFocusCommand());
			// The editable values come from parameterless constructors, and nothing here copies a
			// value from the native model into them.
			Preview = new ManagedUI.Interop.EditableBoolViewModel();
			PropagateAlongTangencies = new ManagedUI.Interop.EditableBoolViewModel();
			MiteredCorners = new ManagedUI.Interop.EditableBoolViewModel();
			Name = new ManagedUI.Interop.EditableStringViewModel();
			// The two distances are separate EditableDoubleViewModel instances, and nothing in
			// this constructor links one to the other.
			Distance1 = new ManagedUI.Interop.EditableDoubleViewModel();
			Distance2 = new ManagedUI.Interop.EditableDoubleViewModel();
			DoNotCreateModelHistory = new ManagedUI.Interop.EditableBoolViewModel();
			// The host hands over no collection of its own: it starts empty, over a null native pointer.
			SetCollectionProperty((v) => { this.SolidEntityReferences = v; }, null);
		}
		/// <summary>
		/// Backing field for PreviewCommand; it is written only through the private setter below,
		/// so the registration and disposal rules there apply to every change.
		/// </summary>
		private System.Windows.Input.ICommand m_PreviewCommand;
		/// <summary>This command executes Preview</summary>
		[System.ComponentModel.DisplayName("Preview")]
		public System.Windows.Input.ICommand PreviewCommand
		{
			get
			{
				return m_PreviewCommand;
			}
			private set
			{
				// A non-null command registers a setter lambda with the base. Calling that lambda
				// with null runs this setter again, which skips registration because the value is
				// null, clears the field and disposes the old command.
				if (value != null) {
					RegisterCommandDestroyer((_) => { this.PreviewCommand = _; });
				}
				// This compares references, not Equals. Assigning the same instance again raises
				// no PropertyChanged and disposes nothing, while a different instance is stored
				// and announced before the old one goes.
				if (!object.ReferenceEquals(m_PreviewCommand, value)) {
					var oldvalue = m_PreviewCommand;
					m_PreviewCommand = value;
					// The event fires before the old command is disposed, so bound listeners
					// already see the new value when disposal runs.
					RaisePropertyChanged("PreviewCommand");
					// ICommand does not extend IDisposable, so the old value is disposed only when
					// its runtime type implements the interface; a command that does not is simply
					// dropped.
					if (oldvalue is global::System.IDisposable) {
						((global::System.IDisposable)oldvalue).Dispose();
					}
				}
			}
		}
		/// <summary>
		/// Same setter shape as PreviewCommand, under the OKNew display name used by the view.
		/// </summary>
		private System.Windows.Input.ICommand m_OKNewCommand;
		/// <summary>This command executes OKNew</summary>
		[System.ComponentModel.DisplayName("OKNew")]
		public System.Windows.Input.ICommand OKNewCommand
		{
			get
			{
				return m_OKNewCommand;
			}
			private set
			{
				if (value != null) {
					RegisterCommandDestroyer((_) => { this.OKNewCommand = _; });
				}
				if (!object.ReferenceEquals(m_OKNewCommand, value)) {
					var oldvalue = m_OKNewCommand;
					m_OKNewCommand = value;
					RaisePropertyChanged("OKNewCommand");
					if (oldvalue is global::System.IDisposable) {
						((global::System.IDisposable)oldvalue).Dispose();
					}
				}
			}
		}
		private System.Windows.Input.ICommand m_OKRegenCommand;
		/// <summary>This command executes OKRegen</summary>
		[System.ComponentModel.DisplayName("OKRegen")]
		public System.Windows.Input.ICommand OKRegenCommand
		{
			get
			{
				return m_OKRegenCommand;
			}
			private set
			{
				if (value != null) {
					RegisterCommandDestroyer((_) => { this.OKRegenCommand = _; });
				}
				if (!object.ReferenceEquals(m_OKRegenCommand, value)) {
					var oldvalue = m_OKRegenCommand;
					m_OKRegenCommand = value;
					RaisePropertyChanged("OKRegenCommand");
					if (oldvalue is global::System.IDisposable) {
						((global::System.IDisposable)oldvalue).Dispose();
					}
				}
			}
		}
		private System.Windows.Input.ICommand m_RemoveSolidEntityCommand;
		/// <summary>This command executes RemoveSolidEntity</summary>
		[System.ComponentModel.DisplayName("RemoveSolidEntity")]
		public System.Windows.Input.ICommand RemoveSolidEntityCommand
		{
			get
			{
				return m_RemoveSolidEntityCommand;
			}
			private set
			{
				if (value != null) {
					RegisterCommandDestroyer((_) => { this.RemoveSolidEntityCommand = _; });
				}
				if (!object.ReferenceEquals(m_RemoveSolidEntityCommand, value)) {
					var oldvalue = m_RemoveSolidEntityCommand;
					m_RemoveSolidEntityCommand = value;
					RaisePropertyChanged("RemoveSolidEntityCommand");
					if (oldvalue is global::System.IDisposable) {
						((global::System.IDisposable)oldvalue).Dispose();
					}
				}
			}
		}
		private System.Windows.Input.ICommand m_AddSelectionCommand;
		/// <summary>This command executes AddSelection</summary>
		[System.ComponentModel.DisplayName("AddSelection")]
		public System.Windows.Input.ICommand AddSelectionCommand
		{
			get
			{
				return m_AddSelectionCommand;
			}
			private set
			{
				if (value != null) {
					RegisterCommandDestroyer((_) => { this.AddSelectionCommand = _; });
				}
				if (!object.ReferenceEquals(m_AddSelectionCommand, value)) {
					var oldvalue = m_AddSelectionCommand;
					m_AddSelectionCommand = value;
					RaisePropertyChanged("AddSelectionCommand");
					if (oldvalue is global::System.IDisposable) {
						((global::System.IDisposable)oldvalue).Dispose();
					}
				}
			}
		}
		private System.Windows.Input.ICommand m_ReselectAllCommand;
		/// <summary>This command executes ReselectAll</summary>
		[System.ComponentModel.DisplayName("ReselectAll")]
		public System.Windows.Input.ICommand ReselectAllCommand
		{
			get
			{
				return m_ReselectAllCommand;
			}
			private set
			{
				if (value != null) {
					RegisterCommandDestroyer((_) => { this.ReselectAllCommand = _; });
				}
				if (!object.ReferenceEquals(m_ReselectAllCommand, value)) {
					var oldvalue = m_ReselectAllCommand;
					m_ReselectAllCommand = value;
					RaisePropertyChanged("ReselectAllCommand");
					if (oldvalue is global::System.IDisposable) {
						((global::System.IDisposable)oldvalue).Dispose();
					}
				}
			}
		}
		private System.Windows.Input.ICommand m_SwitchReferenceFaceCommand;
		/// <summary>This command executes SwitchReferenceFace</summary>
		[System.ComponentModel.DisplayName("SwitchReferenceFace")]
		public System.Windows.Input.ICommand SwitchReferenceFaceCommand
		{
			get
			{
				return m_SwitchReferenceFaceCommand;
			}
			private set
			{
				if (value != null) {
					RegisterCommandDestroyer((_) => { this.SwitchReferenceFaceCommand = _; });
				}
				if (!object.ReferenceEquals(m_SwitchReferenceFaceCommand, value)) {
					var oldvalue = m_SwitchReferenceFaceCommand;
					m_SwitchReferenceFaceCommand = value;
					RaisePropertyChanged("SwitchReferenceFaceCommand");
					if (oldvalue is global::System.IDisposable) {
						((global::System.IDisposable)oldvalue).Dispose();
					}
				}
			}
		}
		/// <summary>
		/// Backing field for the command that forwards to OnSwitchAllReferenceFacesCommand; it is
		/// cleared by the same null pass as the other commands.
		/// </summary>
		private System.Windows.Input.ICommand m_SwitchAllReferenceFacesCommand;
		/// <summary>This command executes SwitchAllReferenceFaces</summary>
		[System.ComponentModel.DisplayName("SwitchAllReferenceFaces")]
		public System.Windows.Input.ICommand SwitchAllReferenceFacesCommand
		{
			get
			{
				return m_SwitchAllReferenceFacesCommand;
			}
			private set
			{
				if (value != null) {
					RegisterCommandDestroyer((_) => { this.SwitchAllReferenceFacesCommand = _; });
				}
				if (!object.ReferenceEquals(m_SwitchAllReferenceFacesCommand, value)) {
					var oldvalue = m_SwitchAllReferenceFacesCommand;
					m_SwitchAllReferenceFacesCommand = value;
					RaisePropertyChanged("SwitchAllReferenceFacesCommand");
					if (oldvalue is global::System.IDisposable) {
						((global::System.IDisposable)oldvalue).Dispose();
					}
				}
			}
		}
		private System.Windows.Input.ICommand m_ListGotFocusCommand;
		/// <summary>This command executes ListGotFocus</summary>
		[System.ComponentModel.DisplayName("ListGotFocus")]
		public System.Windows.Input.ICommand ListGotFocusCommand
		{
			get
			{
				return m_ListGotFocusCommand;
			}
			private set
			{
				if (value != null) {
					RegisterCommandDestroyer((_) => { this.ListGotFocusCommand = _; });
				}
				if (!object.ReferenceEquals(m_ListGotFocusCommand, value)) {
					var oldvalue = m_ListGotFocusCommand;
					m_ListGotFocusCommand = value;
					RaisePropertyChanged("ListGotFocusCommand");
					if (oldvalue is global::System.IDisposable) {
						((global::System.IDisposable)oldvalue).Dispose();
					}
				}
			}
		}
		private System.Windows.Input.ICommand m_ListLostFocusCommand;
		/// <summary>This command executes ListLostFocus</summary>
		[System.ComponentModel.DisplayName("ListLostFocus")]
		public System.Windows.Input.ICommand ListLostFocusCommand
		{
			get
			{
				return m_ListLostFocusCommand;
			}
			private set
			{
				if (value != null) {
					RegisterCommandDestroyer((_) => { this.ListLostFocusCommand = _; });
				}
				if (!object.ReferenceEquals(m_ListLostFocusCommand, value)) {
					var oldvalue = m_ListLostFocusCommand;
					m_ListLostFocusCommand = value;
					RaisePropertyChanged("ListLostFocusCommand");
					if (oldvalue is global::System.IDisposable) {
						((global::System.IDisposable)oldvalue).Dispose();
					}
				}
			}
		}
		/// <summary>
		/// Backing field for the Preview toggle; a replaced EditableBoolViewModel is disposed after
		/// PropertyChanged.
		/// </summary>
		private ManagedUI.Interop.EditableBoolViewModel m_Preview;
		/// <summary>Preview Mode<para> </para></summary>
		public new ManagedUI.Interop.EditableBoolViewModel Preview
		{
			get
			{
				return m_Preview;
			}
			private set
			{
				// Editable values register through a type-specific method,
				// RegisterBoolPropertyDestroyer here, so the lambda's parameter type matches the
				// property type.
				if (value != null) {
					RegisterBoolPropertyDestroyer((v) => { this.Preview = v; });
				}
				if (!object.ReferenceEquals(m_Preview, value)) {
					var oldValue = m_Preview;
					m_Preview = value;
					RaisePropertyChanged("Preview");
					// A null check replaces the type test used for commands because the field type
					// itself exposes Dispose; any replaced non-null value is disposed, and
					// clearing to null disposes the current one.
					if (oldValue != null) {
						oldValue.Dispose();
					}
				}
			}
		}
		private ManagedUI.Interop.EditableBoolViewModel m_PropagateAlongTangencies;
		/// <summary>Propagate along tangencies<para> </para></summary>
		public new ManagedUI.Interop.EditableBoolViewModel PropagateAlongTangencies
		{
			get
			{
				return m_PropagateAlongTangencies;
			}
			private set
			{
				if (value != null) {
					RegisterBoolPropertyDestroyer((v) => { this.PropagateAlongTangencies = v; });
				}
				if (!object.ReferenceEquals(m_PropagateAlongTangencies, value)) {
					var oldValue = m_PropagateAlongTangencies;
					m_PropagateAlongTangencies = value;
					RaisePropertyChanged("PropagateAlongTangencies");
					if (oldValue != null) {
						oldValue.Dispose();
					}
				}
			}
		}
		private ManagedUI.Interop.EditableBoolViewModel m_MiteredCorners;
		/// <summary>Mitered corners<para> </para></summary>
		public new ManagedUI.Interop.EditableBoolViewModel MiteredCorners
		{
			get
			{
				return m_MiteredCorners;
			}
			private set
			{
				if (value != null) {
					RegisterBoolPropertyDestroyer((v) => { this.MiteredCorners = v; });
				}
				if (!object.ReferenceEquals(m_MiteredCorners, value)) {
					var oldValue = m_MiteredCorners;
					m_MiteredCorners = value;
					RaisePropertyChanged("MiteredCorners");
					if (oldValue != null) {
						oldValue.Dispose();
					}
				}
			}
		}
		private ManagedUI.Interop.EditableStringViewModel m_Name;
		/// <summary>Name of new solids feature<para> The Name property reads solids feature name </para></summary>
		public new ManagedUI.Interop.EditableStringViewModel Name
		{
			get
			{
				return m_Name;
			}
			private set
			{
				// The name registers through RegisterStringPropertyDestroyer. The two distances
				// below use RegisterDoublePropertyDestroyer, and the reference list uses
				// RegisterCollectionPropertyDestroyer.
				if (value != null) {
					RegisterStringPropertyDestroyer((v) => { this.Name = v; });
				}
				if (!object.ReferenceEquals(m_Name, value)) {
					var oldValue = m_Name;
					m_Name = value;
					RaisePropertyChanged("Name");
					if (oldValue != null) {
						oldValue.Dispose();
					}
				}
			}
		}
		/// <summary>
		/// Backing field for the first distance; replacing the editable value disposes the previous
		/// instance, so a binding that kept the old one holds a disposed object.
		/// </summary>
		private ManagedUI.Interop.EditableDoubleViewModel m_Distance1;
		/// <summary>Distance measurement from the default reference face</summary>
		public new ManagedUI.Interop.EditableDoubleViewModel Distance1
		{
			get
			{
				return m_Distance1;
			}
			private set
			{
				if (value != null) {
					RegisterDoublePropertyDestroyer((v) => { this.Distance1 = v; });
				}
				if (!object.ReferenceEquals(m_Distance1, value)) {
					var oldValue = m_Distance1;
					m_Distance1 = value;
					RaisePropertyChanged("Distance1");
					if (oldValue != null) {
						oldValue.Dispose();
					}
				}
			}
		}
		/// <summary>
		/// Backing field for the second distance, managed independently of Distance1 with the same
		/// replace-then-dispose rule.
		/// </summary>
		private ManagedUI.Interop.EditableDoubleViewModel m_Distance2;
		/// <summary>Distance measurement from the opposite face to the default reference face</summary>
		public new ManagedUI.Interop.EditableDoubleViewModel Distance2
		{
			get
			{
				return m_Distance2;
			}
			private set
			{
				if (value != null) {
					RegisterDoublePropertyDestroyer((v) => { this.Distance2 = v; });
				}
				if (!object.ReferenceEquals(m_Distance2, value)) {
					var oldValue = m_Distance2;
					m_Distance2 = value;
					RaisePropertyChanged("Distance2");
					if (oldValue != null) {
						oldValue.Dispose();
					}
				}
			}
		}
		/// <summary>
		/// Backing field for the flag that controls model history creation; it is set and cleared
		/// like the other bool values.
		/// </summary>
		private ManagedUI.Interop.EditableBoolViewModel m_DoNotCreateModelHistory;
		/// <summary>Do not create model history feature<para> If this value is true no model history feature will be created<para> </para> </para></summary>
		public new ManagedUI.Interop.EditableBoolViewModel DoNotCreateModelHistory
		{
			get
			{
				return m_DoNotCreateModelHistory;
			}
			private set
			{
				if (value != null) {
					RegisterBoolPropertyDestroyer((v) => { this.DoNotCreateModelHistory = v; });
				}
				if (!object.ReferenceEquals(m_DoNotCreateModelHistory, value)) {
					var oldValue = m_DoNotCreateModelHistory;
					m_DoNotCreateModelHistory = value;
					RaisePropertyChanged("DoNotCreateModelHistory");
					if (oldValue != null) {
						oldValue.Dispose();
					}
				}
			}
		}
		/// <summary>
		/// Assigned only through its private setter, which the constructor hands to
		/// SetCollectionProperty as a lambda. Replacing the collection disposes the old one, so any
		/// code still holding it holds a disposed collection.
		/// </summary>
		private JalnoNor.Interop.SolidEntityReferenceViewModelCollection m_SolidEntityReferences;
		/// <summary>Collection of SolidEntityReference to be blended.<para> Each SolidEntityReference represents a face, edge, vertex, or model face (side face generated by a solids extrude) which will be blended.SolidEntityReferencesprovides many easy-to-use methods for tracking and manipulating references to edgesand faces. References can come from selection (interactive computer aided design (CAD) user input via human-to-computer interface (HTCI)) or can be retrieved from the preview body. Once a SolidEntityReference has been added to the collection it is not automatically updated with changes in the preview body</para></summary>
		public new JalnoNor.Interop.SolidEntityReferenceViewModelCollection SolidEntityReferences
		{
			get
			{
				return m_SolidEntityReferences;
			}
			private set
			{
				if (value != null) {
					// The collection registers its own destroyer type, so a null pass through it
					// clears this property and disposes the current collection.
					RegisterCollectionPropertyDestroyer((v) => { this.SolidEntityReferences = v; });
				}
				if (!object.ReferenceEquals(m_SolidEntityReferences, value)) {
					var oldValue = m_SolidEntityReferences;
					m_SolidEntityReferences = value;
					RaisePropertyChanged("SolidEntityReferences");
					if (oldValue != null) {
						oldValue.Dispose();
					}
				}
			}
		}
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// On either path base.Dispose runs from a finally block, so a throw in this class's
			// own step cannot skip the base teardown.
			if (disposing) {
				try {
					// Only the disposing path marks this instance; a second Dispose(true) finds
					// the flag already true and still forwards to the base.
					if (!m_IsDisposed) {
						m_IsDisposed = true;
					}
				} finally {
					base.Dispose(disposing);
				}
			} else {
				// The finalizer path has no work of its own here and only forwards to the base.
				try {
					
				} finally {
					base.Dispose(disposing);
				}
			}
		}
	}
}
