/*
 * Exposes command properties and editable bool, double and string value properties for binding.
 * Each sits behind a private setter that swaps the backing field, raises PropertyChanged with the
 * property's name and then disposes the value it replaced. Every non-null assignment also
 * registers with the base class a lambda that routes back through the same setter, so invoking
 * that lambda with null clears the property by the same path. Three small helpers at the end pick
 * the base registration method by value type, and both Dispose paths pass on to the base class
 * inside a finally block.
 */
using System;
using System.Security.Permissions;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using ManagedUI.Interop;
namespace JalnoNor.Interop {
	/// <summary>
	/// Every field below is managed; nothing native is owned directly at this level.
	/// </summary>
	public class SolidsLayoutManagerViewModel : ViewModelBase {
		/// <summary>
		/// Private to this class and separate from any flag in ViewModelBase; set by Destroy or
		/// Dispose(true) and never cleared.
		/// </summary>
		private bool m_IsDisposed;
		/// <summary>
		/// Backing fields for the nineteen command properties; each is written only by its
		/// property's private setter.
		/// </summary>
		private System.Windows.Input.ICommand m_ApplyCommand;
		private System.Windows.Input.ICommand m_ResetCommand;
		private System.Windows.Input.ICommand m_ShowAllCommand;
		private System.Windows.Input.ICommand m_HideAllCommand;
		private System.Windows.Input.ICommand m_ToggleAllCommand;
		private System.Windows.Input.ICommand m_OneViewCommand;
		private System.Windows.Input.ICommand m_AddViewCommand;
		private System.Windows.Input.ICommand m_ChangeViewCommand;
		private System.Windows.Input.ICommand m_RemoveViewCommand;
		private System.Windows.Input.ICommand m_PanCommand;
		private System.Windows.Input.ICommand m_AlignCommand;
		private System.Windows.Input.ICommand m_RotateCommand;
		private System.Windows.Input.ICommand m_AddSectionCommand;
		private System.Windows.Input.ICommand m_RemoveSectionCommand;
		private System.Windows.Input.ICommand m_AddDetailCommand;
		private System.Windows.Input.ICommand m_RemoveDetailCommand;
		private System.Windows.Input.ICommand m_SelectTemplateFileCommand;
		private System.Windows.Input.ICommand m_ScaleOneViewSectionCommand;
		private System.Windows.Input.ICommand m_ScaleAllCommand;
		/// <summary>
		/// Backing fields for three bool, five double and one string editable value, held and
		/// replaced the same way as the commands.
		/// </summary>
		private ManagedUI.Interop.EditableBoolViewModel m_SaveAllToFavorite;
		private ManagedUI.Interop.EditableBoolViewModel m_UseRadialDisplayAngle;
		private ManagedUI.Interop.EditableDoubleViewModel m_RadialDisplayAngle;
		private ManagedUI.Interop.EditableDoubleViewModel m_TransformAngle;
		private ManagedUI.Interop.EditableBoolViewModel m_UseTemplateFile;
		private ManagedUI.Interop.EditableStringViewModel m_TemplateFileName;
		private ManagedUI.Interop.EditableDoubleViewModel m_PaperSizeX;
		private ManagedUI.Interop.EditableDoubleViewModel m_PaperSizeY;
		private ManagedUI.Interop.EditableDoubleViewModel m_Scale;
		/// <summary>
		/// Only sets the flag; properties are cleared through their registered lambdas instead.
		/// </summary>
		private void Destroy(){
			if(!m_IsDisposed) {
				m_IsDisposed = true;
			}
			return;
		}
		/// <summary>
		/// Empty because this class holds no unmanaged resource of its own.
		/// </summary>
		private void DestroyNative(){
		}
		/// <summary>
		/// DisplayName gives descriptor-based UIs such as property grids the short name Apply,
		/// while bindings still use ApplyCommand.
		/// </summary>
		[DisplayName("Apply")]
		public System.Windows.Input.ICommand ApplyCommand {
			get {
				return m_ApplyCommand;
			}
			private set {
				// Only a non-null value registers, so the lambda's own call with null during
				// teardown adds no further registration.
				if(value != null) {
					// The lambda calls this same setter; invoked with null it clears
					// m_ApplyCommand, raises PropertyChanged and disposes the command that was
					// there.
					RegisterCommandDestroyer(new Action<ICommand>(command => ApplyCommand = command));
				}
				var rv0 = m_ApplyCommand;
				// Reference comparison on the interface. Example: assign A, then A again, then B;
				// three lambdas are registered, the second assignment changes nothing, A is
				// disposed when B replaces it, and at teardown only the first lambda finds a
				// command to clear, disposing B.
				if(rv0!=value) {
					// The outgoing command is held so it can be disposed after the field and
					// listeners have moved on.
					global::System.Windows.Input.ICommand temp = rv0;
					m_ApplyCommand = value;
					// Listeners hear of the change before the old command is disposed, so a
					// handler reading ApplyCommand already gets the new one.
					RaisePropertyChanged("ApplyCommand");
					// Commands that don't implement IDisposable are dropped without further
					// action.
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						obj.Dispose();
					}
				}
					// Keeps this view model reachable until the setter has finished.
					GC.KeepAlive(this);
			}
		}
		[DisplayName("Reset")]
		public System.Windows.Input.ICommand ResetCommand {
			get {
				return m_ResetCommand;
			}
			private set {
				if(value != null) {
					RegisterCommandDestroyer(new Action<ICommand>(command => ResetCommand = command));
				}
				var rv0 = m_ResetCommand;
				// Teardown example: if ResetCommand holds R, the lambda's call with null finds R
				// different from null, sets the field to null, raises PropertyChanged and disposes
				// R if it is disposable.
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_ResetCommand = value;
					RaisePropertyChanged("ResetCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		[DisplayName("ShowAll")]
		public System.Windows.Input.ICommand ShowAllCommand {
			get {
				return m_ShowAllCommand;
			}
			// Private setter: outside this class, only the registered lambda can assign the
			// property.
			private set {
				if(value != null) {
					RegisterCommandDestroyer(new Action<ICommand>(command => ShowAllCommand = command));
				}
				var rv0 = m_ShowAllCommand;
				// On the first assignment rv0 is null, so the field is set and PropertyChanged
				// fires but nothing is disposed.
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_ShowAllCommand = value;
					RaisePropertyChanged("ShowAllCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		[DisplayName("HideAll")]
		public System.Windows.Input.ICommand HideAllCommand {
			get {
				return m_HideAllCommand;
			}
			private set {
				if(value != null) {
					RegisterCommandDestroyer(new Action<ICommand>(command => HideAllCommand = command));
				}
				var rv0 = m_HideAllCommand;
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_HideAllCommand = value;
					RaisePropertyChanged("HideAllCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		[DisplayName("ToggleAll")]
		public System.Windows.Input.ICommand ToggleAllCommand {
			get {
				return m_ToggleAllCommand;
			}
			private set {
				if(value != null) {
					RegisterCommandDestroyer(new Action<ICommand>(command => ToggleAllCommand = command));
				}
				var rv0 = m_ToggleAllCommand;
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_ToggleAllCommand = value;
					// The string must match the property name exactly, or bindings to
					// ToggleAllCommand miss the change.
					RaisePropertyChanged("ToggleAllCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		[DisplayName("OneView")]
		public System.Windows.Input.ICommand OneViewCommand {
			get {
				return m_OneViewCommand;
			}
			private set {
				if(value != null) {
					RegisterCommandDestroyer(new Action<ICommand>(command => OneViewCommand = command));
				}
				var rv0 = m_OneViewCommand;
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_OneViewCommand = value;
					RaisePropertyChanged("OneViewCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					// Null when the old command was null or isn't disposable; both cases skip
					// Dispose.
					if(obj != null) {
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		[DisplayName("AddView")]
		public System.Windows.Input.ICommand AddViewCommand {
			get {
				return m_AddViewCommand;
			}
			private set {
				if(value != null) {
					RegisterCommandDestroyer(new Action<ICommand>(command => AddViewCommand = command));
				}
				var rv0 = m_AddViewCommand;
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_AddViewCommand = value;
					RaisePropertyChanged("AddViewCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		[DisplayName("ChangeView")]
		public System.Windows.Input.ICommand ChangeViewCommand {
			get {
				return m_ChangeViewCommand;
			}
			private set {
				if(value != null) {
					RegisterCommandDestroyer(new Action<ICommand>(command => ChangeViewCommand = command));
				}
				var rv0 = m_ChangeViewCommand;
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					// The field is written before PropertyChanged is raised, so handlers never
					// read the replaced command.
					m_ChangeViewCommand = value;
					RaisePropertyChanged("ChangeViewCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		[DisplayName("RemoveView")]
		public System.Windows.Input.ICommand RemoveViewCommand {
			get {
				return m_RemoveViewCommand;
			}
			private set {
				if(value != null) {
					RegisterCommandDestroyer(new Action<ICommand>(command => RemoveViewCommand = command));
				}
				var rv0 = m_RemoveViewCommand;
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_RemoveViewCommand = value;
					RaisePropertyChanged("RemoveViewCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		[DisplayName("Pan")]
		public System.Windows.Input.ICommand PanCommand {
			get {
				return m_PanCommand;
			}
			private set {
				if(value != null) {
					RegisterCommandDestroyer(new Action<ICommand>(command => PanCommand = command));
				}
				var rv0 = m_PanCommand;
				// When teardown sets null and the field is already null, this block is skipped and
				// only KeepAlive runs.
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_PanCommand = value;
					RaisePropertyChanged("PanCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		[DisplayName("Align")]
		public System.Windows.Input.ICommand AlignCommand {
			get {
				return m_AlignCommand;
			}
			private set {
				if(value != null) {
					RegisterCommandDestroyer(new Action<ICommand>(command => AlignCommand = command));
				}
				var rv0 = m_AlignCommand;
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_AlignCommand = value;
					RaisePropertyChanged("AlignCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						// Disposal comes last, after the field and PropertyChanged, so a throwing
						// Dispose leaves the new command already in place and announced.
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		[DisplayName("Rotate")]
		public System.Windows.Input.ICommand RotateCommand {
			get {
				return m_RotateCommand;
			}
			private set {
				if(value != null) {
					// Each command property registers separately, so the base receives one lambda
					// per non-null assignment across all nineteen.
					RegisterCommandDestroyer(new Action<ICommand>(command => RotateCommand = command));
				}
				var rv0 = m_RotateCommand;
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_RotateCommand = value;
					RaisePropertyChanged("RotateCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		[DisplayName("AddSection")]
		public System.Windows.Input.ICommand AddSectionCommand {
			get {
				return m_AddSectionCommand;
			}
			private set {
				if(value != null) {
					RegisterCommandDestroyer(new Action<ICommand>(command => AddSectionCommand = command));
				}
				var rv0 = m_AddSectionCommand;
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_AddSectionCommand = value;
					RaisePropertyChanged("AddSectionCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		[DisplayName("RemoveSection")]
		public System.Windows.Input.ICommand RemoveSectionCommand {
			get {
				return m_RemoveSectionCommand;
			}
			private set {
				if(value != null) {
					RegisterCommandDestroyer(new Action<ICommand>(command => RemoveSectionCommand = command));
				}
				var rv0 = m_RemoveSectionCommand;
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_RemoveSectionCommand = value;
					RaisePropertyChanged("RemoveSectionCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		[DisplayName("AddDetail")]
		public System.Windows.Input.ICommand AddDetailCommand {
			get {
				return m_AddDetailCommand;
			}
			private set {
				if(value != null) {
					RegisterCommandDestroyer(new Action<ICommand>(command => AddDetailCommand = command));
				}
				var rv0 = m_AddDetailCommand;
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_AddDetailCommand = value;
					RaisePropertyChanged("AddDetailCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		[DisplayName("RemoveDetail")]
		public System.Windows.Input.ICommand RemoveDetailCommand {
			get {
				return m_RemoveDetailCommand;
			}
			private set {
				if(value != null) {
					RegisterCommandDestroyer(new Action<ICommand>(command => RemoveDetailCommand = command));
				}
				var rv0 = m_RemoveDetailCommand;
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_RemoveDetailCommand = value;
					RaisePropertyChanged("RemoveDetailCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Here the display name drops the Command suffix as well; the PropertyChanged string below
		/// must still be the full property name.
		/// </summary>
		[DisplayName("SelectTemplateFile")]
		public System.Windows.Input.ICommand SelectTemplateFileCommand {
			get {
				return m_SelectTemplateFileCommand;
			}
			private set {
				if(value != null) {
					RegisterCommandDestroyer(new Action<ICommand>(command => SelectTemplateFileCommand = command));
				}
				var rv0 = m_SelectTemplateFileCommand;
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_SelectTemplateFileCommand = value;
					RaisePropertyChanged("SelectTemplateFileCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						// Bindings to this property re-read it on the PropertyChanged raised
						// above, so they move to the new command before the old one is disposed
						// here.
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		[DisplayName("ScaleOneViewSection")]
		public System.Windows.Input.ICommand ScaleOneViewSectionCommand {
			get {
				return m_ScaleOneViewSectionCommand;
			}
			private set {
				if(value != null) {
					// The lambda captures this view model, so whatever holds the registration
					// keeps this object reachable until it is released.
					RegisterCommandDestroyer(new Action<ICommand>(command => ScaleOneViewSectionCommand = command));
				}
				var rv0 = m_ScaleOneViewSectionCommand;
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_ScaleOneViewSectionCommand = value;
					RaisePropertyChanged("ScaleOneViewSectionCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						obj.Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		[DisplayName("ScaleAll")]
		public System.Windows.Input.ICommand ScaleAllCommand {
			get {
				return m_ScaleAllCommand;
			}
			private set {
				if(value != null) {
					RegisterCommandDestroyer(new Action<ICommand>(command => ScaleAllCommand = command));
				}
				var rv0 = m_ScaleAllCommand;
				if(rv0!=value) {
					global::System.Windows.Input.ICommand temp = rv0;
					m_ScaleAllCommand = value;
					RaisePropertyChanged("ScaleAllCommand");
					global::System.IDisposable obj = temp as global::System.IDisposable;
					if(obj != null) {
						obj.Dispose();
					}
				}
					// Runs whether or not the value changed.
					GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// The editable value properties follow the command pattern but register through udd, udf
		/// or ude according to their value type.
		/// </summary>
		public EditableBoolViewModel SaveAllToFavorite {
			get {
				return m_SaveAllToFavorite;
			}
			private set {
				if(value != null) {
					// udd forwards to RegisterBoolPropertyDestroyer; calling the lambda with null
					// clears this property and disposes the old model.
					udd(new Action<EditableBoolViewModel>(model => SaveAllToFavorite = model));
				}
				var rv0 = m_SaveAllToFavorite;
				if(rv0!=value) {
					global::ManagedUI.Interop.EditableBoolViewModel temp = rv0;
					m_SaveAllToFavorite = value;
					RaisePropertyChanged("SaveAllToFavorite");
					// Unlike the command setters, the old value is cast to IDisposable and
					// disposed whenever it is non-null, after the field and PropertyChanged have
					// moved to the new model.
					if(temp != null) {
						(temp as IDisposable).Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		public EditableBoolViewModel UseRadialDisplayAngle {
			get {
				return m_UseRadialDisplayAngle;
			}
			private set {
				// Setting null, as teardown does, skips registration and reaches the swap below
				// directly.
				if(value != null) {
					udd(new Action<EditableBoolViewModel>(model => UseRadialDisplayAngle = model));
				}
				var rv0 = m_UseRadialDisplayAngle;
				if(rv0!=value) {
					global::ManagedUI.Interop.EditableBoolViewModel temp = rv0;
					m_UseRadialDisplayAngle = value;
					RaisePropertyChanged("UseRadialDisplayAngle");
					if(temp != null) {
						(temp as IDisposable).Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		public EditableDoubleViewModel RadialDisplayAngle {
			get {
				return m_RadialDisplayAngle;
			}
			private set {
				if(value != null) {
					// Double-valued models register through udf, so RadialDisplayAngle,
					// TransformAngle, PaperSizeX, PaperSizeY and Scale all go to
					// RegisterDoublePropertyDestroyer.
					udf(new Action<EditableDoubleViewModel>(model => RadialDisplayAngle = model));
				}
				var rv0 = m_RadialDisplayAngle;
				if(rv0!=value) {
					global::ManagedUI.Interop.EditableDoubleViewModel temp = rv0;
					m_RadialDisplayAngle = value;
					RaisePropertyChanged("RadialDisplayAngle");
					if(temp != null) {
						(temp as IDisposable).Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		public EditableDoubleViewModel TransformAngle {
			get {
				return m_TransformAngle;
			}
			private set {
				if(value != null) {
					udf(new Action<EditableDoubleViewModel>(model => TransformAngle = model));
				}
				var rv0 = m_TransformAngle;
				// Re-assigning the same model leaves it undisposed and raises nothing, but still
				// registers another lambda above.
				if(rv0!=value) {
					global::ManagedUI.Interop.EditableDoubleViewModel temp = rv0;
					m_TransformAngle = value;
					RaisePropertyChanged("TransformAngle");
					if(temp != null) {
						(temp as IDisposable).Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		public EditableBoolViewModel UseTemplateFile {
			get {
				return m_UseTemplateFile;
			}
			private set {
				if(value != null) {
					udd(new Action<EditableBoolViewModel>(model => UseTemplateFile = model));
				}
				var rv0 = m_UseTemplateFile;
				// UseTemplateFile and TemplateFileName are independent models; replacing one does
				// not touch the other.
				if(rv0!=value) {
					global::ManagedUI.Interop.EditableBoolViewModel temp = rv0;
					m_UseTemplateFile = value;
					RaisePropertyChanged("UseTemplateFile");
					if(temp != null) {
						(temp as IDisposable).Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		public EditableStringViewModel TemplateFileName {
			get {
				return m_TemplateFileName;
			}
			private set {
				if(value != null) {
					// The only string-valued model; ude sends its setter to
					// RegisterStringPropertyDestroyer.
					ude(new Action<EditableStringViewModel>(model => TemplateFileName = model));
				}
				var rv0 = m_TemplateFileName;
				// Swapping in a new model disposes the previous one, so code holding the old
				// TemplateFileName object must not use it after the property changes.
				if(rv0!=value) {
					global::ManagedUI.Interop.EditableStringViewModel temp = rv0;
					m_TemplateFileName = value;
					RaisePropertyChanged("TemplateFileName");
					if(temp != null) {
						(temp as IDisposable).Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// PaperSizeX and PaperSizeY are separate models, each with its own registration and
		/// disposal.
		/// </summary>
		public EditableDoubleViewModel PaperSizeX {
			get {
				return m_PaperSizeX;
			}
			private set {
				if(value != null) {
					udf(new Action<EditableDoubleViewModel>(model => PaperSizeX = model));
				}
				var rv0 = m_PaperSizeX;
				if(rv0!=value) {
					global::ManagedUI.Interop.EditableDoubleViewModel temp = rv0;
					m_PaperSizeX = value;
					RaisePropertyChanged("PaperSizeX");
					if(temp != null) {
						(temp as IDisposable).Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		public EditableDoubleViewModel PaperSizeY {
			get {
				return m_PaperSizeY;
			}
			private set {
				if(value != null) {
					udf(new Action<EditableDoubleViewModel>(model => PaperSizeY = model));
				}
				var rv0 = m_PaperSizeY;
				if(rv0!=value) {
					global::ManagedUI.Interop.EditableDoubleViewModel temp = rv0;
					m_PaperSizeY = value;
					RaisePropertyChanged("PaperSizeY");
					if(temp != null) {
						(temp as IDisposable).Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		public EditableDoubleViewModel Scale {
			get {
				return m_Scale;
			}
			private set {
				if(value != null) {
					udf(new Action<EditableDoubleViewModel>(model => Scale = model));
				}
				var rv0 = m_Scale;
				if(rv0!=value) {
					global::ManagedUI.Interop.EditableDoubleViewModel temp = rv0;
					m_Scale = value;
					// Named Scale with no suffix; the PropertyChanged string matches that exactly.
					RaisePropertyChanged("Scale");
					if(temp != null) {
						(temp as IDisposable).Dispose();
					}
				}
					GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// With true, the flag is set in try and base.Dispose(true) runs in finally, so the base
		/// teardown still happens if the try block throws. With false, the empty try leaves this
		/// class untouched and the call goes straight to base.Dispose(false).
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool A_0) {
			if(A_0) {
				try {
					if(!m_IsDisposed) {
						m_IsDisposed = true;
					}
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				try {
				}
				finally {
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// These three forward a typed setter to the base registration method for its value type: a
		/// bool setter goes through udd, a string setter through ude and a double setter through
		/// udf, keeping each property setter to one short call.
		/// </summary>
		private void udd(Action<EditableBoolViewModel> setter) { RegisterBoolPropertyDestroyer(setter); }
		private void ude(Action<EditableStringViewModel> setter) { RegisterStringPropertyDestroyer(setter); }
		private void udf(Action<EditableDoubleViewModel> setter) { RegisterDoublePropertyDestroyer(setter); }
	}
}
