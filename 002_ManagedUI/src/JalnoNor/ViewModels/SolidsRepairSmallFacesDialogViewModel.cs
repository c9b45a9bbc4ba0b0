/*
 * Adds OK, Cancel and Help commands to SolidsRepairSmallFacesViewModelBase, each read through a
 * get-only property. Each Destroy…Property method detaches its command, raises PropertyChanged so
 * bindings see null, and then disposes the old command if it implements IDisposable. Dispose(bool)
 * marks this level disposed and then, from a finally block, calls the base Dispose. The base
 * invokes the registered property destroyers and releases the observer handle and the native
 * model.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
    public class SolidsRepairSmallFacesDialogViewModel : ManagedUI.Interop.SolidsRepairSmallFacesViewModelBase, System.IDisposable
    {
        /// <summary>
        /// Separate from the base's own m_IsDisposed; each class in the chain tracks only its own
        /// level.
        /// </summary>
        private bool m_IsDisposed;

        private System.Windows.Input.ICommand m_OKCommand;

        private System.Windows.Input.ICommand m_CancelCommand;

        private System.Windows.Input.ICommand m_HelpCommand;

        private void ReleaseManaged()
		{
			if (m_IsDisposed)
			{
				return;
			}
			m_IsDisposed = true;
		}

		private void ReleaseNative()
		{
		}

		[DisplayName("OKCommand")]
		public ICommand OKCommand => m_OKCommand;

		/// <summary>
		/// Dispose comes after the notification, so the command is not yet disposed while listeners
		/// handle the change.
		/// </summary>
		private void DestroyOKCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand oKCommand = m_OKCommand;
			m_OKCommand = null;
			RaisePropertyChanged("OKCommand");
			IDisposable disposable = oKCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("CancelCommand")]
		public ICommand CancelCommand => m_CancelCommand;

		private void DestroyCancelCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand cancelCommand = m_CancelCommand;
			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");
			IDisposable disposable = cancelCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("HelpCommand")]
		public ICommand HelpCommand => m_HelpCommand;

		private void DestroyHelpCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand helpCommand = m_HelpCommand;
			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");
			IDisposable disposable = helpCommand as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// On the finalizer path, base.Dispose(false) does nothing in the base, which acts only
		/// when disposing is true.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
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
