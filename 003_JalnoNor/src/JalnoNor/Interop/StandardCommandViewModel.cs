/*
 * Supplies OK, Cancel and Help commands on top of ViewModelBase7, using the same setter pattern:
 * store, announce, then dispose the old value. Each non-null assignment adds that setter to the
 * base's m_CommandDestroyer multicast delegate. When the base disposes with disposing true,
 * ReleaseManagedState invokes that delegate with null, which runs each registered setter and so
 * clears every command and disposes any that implement IDisposable.
 */
using System;
namespace JalnoNor.Interop
{
	/// <summary> Proxy Class for COM object 'SolidsChangeFaceColorManager' </summary>
	public class StandardCommandViewModel : global::ManagedUI.Interop.ViewModelBase7, System.IDisposable
	{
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
					// Two non-null assignments add this setter twice. The null pass then runs it
					// twice; the second run finds the field already null, fails the reference
					// check, and does nothing.
					RegisterCommandDestroyer((_) => { this.OKCommand = _; });
				}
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
					// Registered into the same delegate as OK and Help, so one null invocation
					// clears all three.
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
			// Both branches only forward to ViewModelBase7.Dispose. That method releases managed
			// state and both native handles when disposing is true and does nothing otherwise.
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
