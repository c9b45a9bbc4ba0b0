/*
 * Exposes OK, Cancel and Help commands for a dialog, and each one runs the matching handler on the
 * native manager held by the base class. The constructor builds the commands and registers one
 * destroyer per command. When the base disposes, those destroyers run in registration order. Each
 * one clears its field, raises the change and disposes the old command.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
namespace JalnoNor.ViewModels
{
	public class SolidsRepairDialogViewModel : ObservableViewModelBase2, IDisposable
	{
		private bool m_IsDisposed;
		private ICommand m_OKCommand;
		private ICommand m_CancelCommand;
		private ICommand m_HelpCommand;
		public unsafe SolidsRepairDialogViewModel(ISolidsRevolveManager* pNativeModel)
			: base(pNativeModel)
		{
			// OK, Cancel and Help each forward straight to the native manager.
			m_OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
			m_CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
			m_HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
			// The destroyers later run in this registration order (OK, Cancel, Help), because the
			// base combines them into one multicast delegate.
			RegisterPropertyDestroyer(DestroyOKCommandProperty);
			RegisterPropertyDestroyer(DestroyCancelCommandProperty);
			RegisterPropertyDestroyer(DestroyHelpCommandProperty);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (!(this.m_IsDisposed))
					{
						this.m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			// This line is reached only when disposing is false, and the base's Dispose(bool) does
			// nothing in that case.
			base.Dispose(false);
		}
		[DisplayName("OKCommand")]
		public ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
		}
		private void DestroyOKCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand l_val = m_OKCommand;
			// The field is cleared before the notification, so bindings that re-read OKCommand get
			// null. The old command is disposed only afterwards, after listeners have been told.
			m_OKCommand = null;
			RaisePropertyChanged("OKCommand");
			var disposableVal = l_val as IDisposable;
			if(disposableVal != null)
			{
				disposableVal.Dispose();
			}
			GC.KeepAlive(this);
		}
		[DisplayName("CancelCommand")]
		public ICommand CancelCommand
		{
			get
			{
				return m_CancelCommand;
			}
		}
		private void DestroyCancelCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand l_val = m_CancelCommand;
			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");
			var disposableVal = l_val as IDisposable;
			if(disposableVal != null)
			{
				disposableVal.Dispose();
			}
			GC.KeepAlive(this);
		}
		[DisplayName("HelpCommand")]
		public ICommand HelpCommand
		{
			get
			{
				return m_HelpCommand;
			}
		}
		private void DestroyHelpCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand l_val = m_HelpCommand;
			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");
			var disposableVal = l_val as IDisposable;
			if(disposableVal != null)
			{
				disposableVal.Dispose();
			}
			GC.KeepAlive(this);
		}
	}
}
