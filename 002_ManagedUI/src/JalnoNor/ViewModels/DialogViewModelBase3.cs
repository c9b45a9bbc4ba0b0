using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace JalnoNor.ViewModels
{
	/// <summary>
	/// Base viewmodel that provides the OK/Cancel/Help command buttons
	/// for users to finalize their workflows in a dialog.
	/// </summary>
	public class DialogViewModelBase3 : NativeModelViewModelBase4, IDisposable
	{
		#region Member Variables
		/// <summary>
		/// Set by the first disposing call; later calls still forward to the base.
		/// </summary>
		private bool m_IsDisposed;
		private ICommand m_OKCommand;
		private ICommand m_CancelCommand;
		private ICommand m_HelpCommand;
		#endregion

		#region IDisposable Implementation
		/// <summary>
		/// No non-managed resources are owned directly by this instance but we still implement the full Dispose Pattern to support derivation.
		/// </summary>
		/// <param name="disposing"></param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// The base release in the finally runs even if this block throws.
			try
			{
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
				// Releases the observer and native model after this class's own cleanup.
				base.Dispose(disposing);
			}
		}
		#endregion

		#region ICommand Implementation
		/// <summary>
		/// Wrapper around m_OKCommand member. This is used to initialize the OK button
		/// in the dialog.
		/// </summary>
		[DisplayName("OKCommand")]
		public ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
		}

		/// <summary>
		/// Destroyer for the OK command: clear the field, notify bindings, then dispose the
		/// detached command.
		/// </summary>
		private void DestroyOKCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand disposable = m_OKCommand;
			this.m_OKCommand = null;
			RaisePropertyChanged("OKCommand");

			(disposable as IDisposable)?.Dispose();

			// Keeps this instance reachable until the destroyer returns.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wrapper around m_CancelCommand member. This is used to initialize the Cancel button
		/// in the dialog.
		/// </summary>
		[DisplayName("CancelCommand")]
		public ICommand CancelCommand
		{
			get
			{
				return m_CancelCommand;
			}
		}

		/// <summary>
		/// Destroyer for the Cancel command, following the same order.
		/// </summary>
		private void DestroyCancelCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand disposable = m_CancelCommand;
			this.m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");

			(disposable as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Wrapper around m_HelpCommand member. This is used to initialize the help button in the
		/// dialog.
		/// </summary>
		[DisplayName("HelpCommand")]
		public ICommand HelpCommand
		{
			get
			{
				return m_HelpCommand;
			}
		}

		/// <summary>
		/// Destroyer for the Help command, following the same order.
		/// </summary>
		private void DestroyHelpCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand disposable = m_HelpCommand;
			this.m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");

			(disposable as IDisposable)?.Dispose();

			GC.KeepAlive(this);
		}
		#endregion
	}
}
