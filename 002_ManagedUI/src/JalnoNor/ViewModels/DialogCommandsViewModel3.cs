/*
 * Exposes three dialog commands (OK, Cancel and Help) as read-only bindable properties. Each
 * command has a destroyer that clears its backing field, notifies bindings and then disposes the
 * old command if it implements IDisposable. Dispose marks this object on the disposing path and
 * always hands off to the base class, which runs registered destroyers and releases the native
 * holders.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
	public class DialogCommandsViewModel3 : ViewModelBase8, IDisposable
	{
		#region IDisposable Support
		
		private bool m_IsDisposed = false; // To detect redundant calls 
		
		/// <summary>
		/// Both branches call base.Dispose inside a finally, so base cleanup still runs if the
		/// local step throws. The local flag is only consulted when disposing is true.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( bool disposing ) // true when disposing, false when finalizing
		{
			if ( disposing )
			{
				try
				{
					if ( !m_IsDisposed )
					{
						m_IsDisposed = true;
					}
				}
				finally{ base.Dispose( disposing ); }
			
			}
			else
			{
				try
				{
				}
				finally{ base.Dispose( disposing ); }
			
			}
		}
		#endregion

		#region OKCommand Property

		private ICommand m_OKCommand;

		[DisplayName("OKCommand")]
		public ICommand OKCommand => m_OKCommand;
		#endregion

		private void DestroyOKCommandProperty()
		{
		    // Sets the shared base flag before clearing the field. Nothing here sets it back to
		    // false, so it stays true after the first destroyer runs.
		    m_InPropertyDestroyer = true;
		    // The old value is captured so that it can be disposed only after listeners have been
		    // told the property is now null.
		    ICommand previous = m_OKCommand;
		    m_OKCommand = null;
		    RaisePropertyChanged("OKCommand");
		    // The pattern test skips both null and commands that do not implement IDisposable, so
		    // running this twice only raises a second notification.
		    if(previous is IDisposable disposable) disposable.Dispose();
		}

		#region CancelCommand Property

		private ICommand m_CancelCommand;

		[DisplayName("CancelCommand")]
		public ICommand CancelCommand => m_CancelCommand;
		#endregion

		private void DestroyCancelCommandProperty()
		{
		    m_InPropertyDestroyer = true;
		    ICommand previous = m_CancelCommand;
		    m_CancelCommand = null;
		    RaisePropertyChanged("CancelCommand");
		    if(previous is IDisposable disposable) disposable.Dispose();
		}

		#region HelpCommand Property

		private ICommand m_HelpCommand;

		[DisplayName("HelpCommand")]
		public ICommand HelpCommand => m_HelpCommand;
		#endregion

		private void DestroyHelpCommandProperty()
		{
		    m_InPropertyDestroyer = true;
		    ICommand previous = m_HelpCommand;
		    m_HelpCommand = null;
		    RaisePropertyChanged("HelpCommand");
		    if(previous is IDisposable disposable) disposable.Dispose();
		}
	}
}
