/*
 * Holds the OK, Cancel and Help commands of a solids draft dialog as read-only ICommand
 * properties, each backed by a private field with a destroyer that clears it, announces the change
 * and then disposes the old command if it can be disposed. Dispose(bool) marks the instance
 * disposed and leaves the actual release to ViewModelBase2.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
	public class SolidsDraftDialogViewModel : ViewModelBase2, IDisposable
	{
		private bool m_IsDisposed;
		[DisplayName("OKCommand")]
		public ICommand OKCommand => m_OKCommand;
		private ICommand m_OKCommand;

		[DisplayName("CancelCommand")]
		public ICommand CancelCommand => m_CancelCommand;
		private ICommand m_CancelCommand;

		[DisplayName("HelpCommand")]
		public ICommand HelpCommand => m_HelpCommand;
		private ICommand m_HelpCommand;

		private void DestroyOKCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_OKCommand;
			// The field is cleared before the notification, so a handler that re-reads OKCommand
			// gets null rather than a command about to be disposed.
			m_OKCommand = null;
			RaisePropertyChanged("OKCommand");
			(oldValue as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyCancelCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_CancelCommand;
			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");
			(oldValue as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		private void DestroyHelpCommandProperty()
		{
			m_InPropertyDestroyer = true;
			var oldValue = m_HelpCommand;
			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");
			(oldValue as IDisposable)?.Dispose();
			GC.KeepAlive(this);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				try
				{
					if (m_IsDisposed == false)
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
					// ViewModelBase2.Dispose(false) does nothing, so this branch releases no
					// resources.
					base.Dispose(false);
				}
			}
		}
	}

}
