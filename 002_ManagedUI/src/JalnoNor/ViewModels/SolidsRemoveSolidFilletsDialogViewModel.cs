/*
 * Adds OK, Cancel and Help commands to SolidsRemoveSolidFilletsViewModelBase, each read through a
 * get-only property. Each Destroy…Property method nulls its field, raises PropertyChanged, and
 * then disposes the old command if it implements IDisposable. Dispose(bool) marks this level
 * disposed and then calls the base Dispose. The base runs the registered property destroyers and
 * releases the observer handle and the native model.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
    public class SolidsRemoveSolidFilletsDialogViewModel : ManagedUI.Interop.SolidsRemoveSolidFilletsViewModelBase, System.IDisposable
    {
        /// <summary>
        /// Private to this class; the base keeps its own m_IsDisposed, so each level records
        /// disposal separately.
        /// </summary>
        private bool m_IsDisposed;

        private ICommand m_OKCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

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

		private void DestroyOKCommandProperty()
		{
			// m_InPropertyDestroyer is the base class's protected flag; this method sets it and
			// leaves it set.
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
		/// The finally calls base.Dispose(true) after the return in the try, so the base cleanup
		/// follows marking this level disposed.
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
