/*
 * Dialog view model whose OK, Cancel and Help commands each call the matching handler on the
 * native fillet manager held by NativeModelViewModel5. The constructor builds the three commands
 * and registers one destroyer per command with the base. When the base's Dispose(true) runs those
 * destroyers, each one clears its field, raises PropertyChanged for that property, then disposes
 * the old command if it is IDisposable. The Dispose override only sets a local flag and defers to
 * the base, where all native cleanup happens.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
	public class DialogViewModel5 : NativeModelViewModel5, IDisposable
	{
		public unsafe DialogViewModel5(ISolidsConstantFilletManager* pNativeModel)
			: base(pNativeModel)
		{
			// OK, Cancel and Help each forward straight to the native manager.
			m_OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
			m_CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
			m_HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
			// Destroyers run in registration order, OK then Cancel then Help, because the base
			// chains them into one multicast delegate.
			RegisterPropertyDestroyer(DestroyOKCommandProperty);
			RegisterPropertyDestroyer(DestroyCancelCommandProperty);
			RegisterPropertyDestroyer(DestroyHelpCommandProperty);
		}

        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get { return m_CancelCommand; }
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get { return m_HelpCommand; }
        }

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
		{
			// Both branches call the base inside a finally block, so the base's cleanup runs even
			// if the code before it throws.
			if (bDisposing)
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
		
        private void DestroyOKCommandProperty()
        {
            // The field is nulled before PropertyChanged is raised, so a listener reading
            // OKCommand sees null, and the old command is disposed only after listeners have been
            // told.
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            if (oldValue is IDisposable)
                ((IDisposable)oldValue).Dispose();

            // KeepAlive keeps this object reachable until the destroyer has finished.
            GC.KeepAlive(this);
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            if (oldValue is IDisposable)
                ((IDisposable)oldValue).Dispose();

            GC.KeepAlive(this);
        }

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            if (oldValue is IDisposable)
                ((IDisposable)oldValue).Dispose();

            GC.KeepAlive(this);
        }

		private bool m_IsDisposed;
		private ICommand m_OKCommand;
		private ICommand m_CancelCommand;
		private ICommand m_HelpCommand;
    }  // DialogViewModel5
}
