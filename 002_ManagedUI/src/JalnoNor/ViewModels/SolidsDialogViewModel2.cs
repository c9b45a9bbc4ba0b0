namespace JalnoNor.ViewModels
{
	using System;

	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Windows;

	using MCCoreBase.ViewModels.Entity;

	using ManagedUI.Interop;


	/// <summary>
	///  Solids Hole/Axis Manager dialog view model. 
	/// </summary>
	public class SolidsDialogViewModel2 : NativeViewModelBase7, IDisposable
	{
		/// <summary>Whether or not this instance has been disposed.</summary>
		private bool m_IsDisposed;

		/// <summary>The backing field for <see cref="OKCommand"/>.</summary>
		private System.Windows.Input.ICommand m_OKCommand;

		/// <summary>The backing field for <see cref="CancelCommand"/>.</summary>
		private System.Windows.Input.ICommand m_CancelCommand;

		/// <summary>The backing field for <see cref="HelpCommand"/>.</summary>
		private System.Windows.Input.ICommand m_HelpCommand;

		/// <summary>Disposes this instance.</summary>
		private void InnerDispose()
		{
			// The flag makes repeated disposal a no-op, so this body runs at most once per
			// instance.
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		/// <summary>Gets the OK command.</summary>
		[DisplayName("OKCommand")]
		public System.Windows.Input.ICommand OKCommand { get { return m_OKCommand; } }

		/// <summary>Deletes the OKCommand property.</summary>
		private void DestroyOKCommandProperty()
		{
			// Set before the field is cleared so code reacting to the change notification can tell
			// a destroyer is running.
			m_InPropertyDestroyer = true;
			var oldValue = m_OKCommand;
			m_OKCommand = null;
			// Raised after the field is null, so a rebinding view sees no command rather than one
			// being disposed.
			RaisePropertyChanged("OKCommand");
			if (oldValue is IDisposable disposable)
			{
				disposable.Dispose();
			}

			GC.KeepAlive(this);
		}

		/// <summary>Gets the Cancel command.</summary>
		[DisplayName("CancelCommand")]
		public System.Windows.Input.ICommand CancelCommand { get { return m_CancelCommand; } }

		/// <summary>Deletes the CancelCommand property.</summary>
		private void DestroyCancelCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_CancelCommand;
			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");
			if (oldValue is IDisposable disposable)
			{
				disposable.Dispose();
			}

			GC.KeepAlive(this);
		}

		/// <summary>Gets the Help command.</summary>
		[DisplayName("HelpCommand")]
		public System.Windows.Input.ICommand HelpCommand { get { return m_HelpCommand; } }

		/// <summary>Deletes the HelpCommand property.</summary>
		private void DestroyHelpCommandProperty()
		{
			// Same sequence as the OK destroyer: flag, clear, notify, then dispose the old value.
			m_InPropertyDestroyer = true;
			var oldValue = m_HelpCommand;
			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");
			if (oldValue is IDisposable disposable)
			{
				disposable.Dispose();
			}

			GC.KeepAlive(this);
		}

		/// <summary>Releases unmanaged and - optionally - managed resources.</summary>
		/// <param name="disposing">true: Call from public Dispose method.</param>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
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
					// In a finally block so the native model and observer are released even if the
					// local step throws.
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
