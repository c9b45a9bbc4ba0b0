/*
 * Base class for dialog view models over a native chamfer manager. It passes the native pointer up
 * to ChamferTwoNativeModelViewModelBase and adds OK, Cancel and Help commands. Each command is a
 * DelegateCommand whose action calls into NativeModel, so the native manager decides what each
 * button does. The setters use the same pattern as the derived dialog: register a setter lambda
 * with the base when non-null, store a changed reference, raise PropertyChanged, then dispose a
 * replaced command if it is IDisposable. Derived constructors run after this one, so all three
 * commands already exist when they start.
 */
using System;
namespace JalnoNor.Interop
{
	public class StandardDialogViewModel : global::ManagedUI.Interop.ChamferTwoNativeModelViewModelBase, System.IDisposable
	{
		/// <summary>
		/// The unsafe pointer goes straight to the base constructor, and this class keeps no copy
		/// of its own.
		/// </summary>
		public unsafe StandardDialogViewModel(global::ISolidsChamferTwoDistanceManager* pNativeModel) : base(pNativeModel)
		{
			// OK, Cancel and Help each forward straight to the native manager.
			OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
			CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
			HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
		}
		private System.Windows.Input.ICommand m_OKCommand;
		/// <summary>This command executes OK</summary>
		[System.ComponentModel.DisplayName("OK")]
		public System.Windows.Input.ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
			private set
			{
				if (value != null) {
					RegisterCommandDestroyer((_) => { this.OKCommand = _; });
				}
				// Assigning the instance already held raises no event and disposes nothing.
				if (!object.ReferenceEquals(m_OKCommand, value)) {
					var oldvalue = m_OKCommand;
					m_OKCommand = value;
					RaisePropertyChanged("OKCommand");
					if (oldvalue is global::System.IDisposable) {
						((global::System.IDisposable)oldvalue).Dispose();
					}
				}
			}
		}
		private System.Windows.Input.ICommand m_CancelCommand;
		/// <summary>This command executes Cancel</summary>
		[System.ComponentModel.DisplayName("Cancel")]
		public System.Windows.Input.ICommand CancelCommand
		{
			get
			{
				return m_CancelCommand;
			}
			private set
			{
				if (value != null) {
					RegisterCommandDestroyer((_) => { this.CancelCommand = _; });
				}
				if (!object.ReferenceEquals(m_CancelCommand, value)) {
					var oldvalue = m_CancelCommand;
					m_CancelCommand = value;
					RaisePropertyChanged("CancelCommand");
					if (oldvalue is global::System.IDisposable) {
						((global::System.IDisposable)oldvalue).Dispose();
					}
				}
			}
		}
		private System.Windows.Input.ICommand m_HelpCommand;
		/// <summary>This command executes Help</summary>
		[System.ComponentModel.DisplayName("Help")]
		public System.Windows.Input.ICommand HelpCommand
		{
			get
			{
				return m_HelpCommand;
			}
			private set
			{
				if (value != null) {
					RegisterCommandDestroyer((_) => { this.HelpCommand = _; });
				}
				if (!object.ReferenceEquals(m_HelpCommand, value)) {
					var oldvalue = m_HelpCommand;
					m_HelpCommand = value;
					RaisePropertyChanged("HelpCommand");
					if (oldvalue is global::System.IDisposable) {
						((global::System.IDisposable)oldvalue).Dispose();
					}
				}
			}
		}
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// This class has no state of its own to release, so both branches only forward to the
			// base inside finally.
			if (disposing) {
				try {
				} finally {
					base.Dispose(disposing);
				}
			} else {
				try {
				} finally {
					base.Dispose(disposing);
				}
			}
		}
	}
}
