/*
 * Wraps a native draft-to-plane manager in a bindable view model that exposes OK, Cancel and Help
 * as commands. The constructor passes the native pointer to ViewModelBase9, then assigns each
 * command through its private setter. Each such assignment adds a destroyer to the base that later
 * sets the property back to null. When ViewModelBase9 disposes with disposing true, those
 * destroyers run, and each null assignment raises PropertyChanged and disposes the replaced
 * command if it implements IDisposable.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using System.Runtime.ExceptionServices;

namespace JalnoNor.Interop
{
    public class SolidsDraftToFaceDialogViewModel 
    	: ManagedUI.Interop.ViewModelBase9, IDisposable
	{
		#region Private fields
		private ICommand m_OKCommand;
		private ICommand m_CancelCommand;
		private ICommand m_HelpCommand;
		#endregion

		#region Commands
		[DisplayName("OK")]
        public ICommand OKCommand
		{
		    get { return m_OKCommand; }
		    private set
		    {
				// Each non-null assignment chains a lambda onto the base's command destroyer, even
				// when the value equals the current one; on dispose the base invokes it, which
				// runs this setter with null.
				if (value != null)
					RegisterCommandDestroyer((o) => OKCommand = null);

		        // Reference comparison: reassigning the same instance raises no event and disposes
		        // nothing.
		        if (m_OKCommand != value)
				{
		            ICommand old = m_OKCommand;
					m_OKCommand = value;
		            // The event fires before the old command is disposed, so bound listeners move
		            // to the new value first.
		            RaisePropertyChanged("OKCommand");
                    
                    IDisposable d = old as IDisposable;
                    if (d != null)
		                    d.Dispose();
				}
				// Keeps the view model reachable until the setter has finished.
				GC.KeepAlive(this);
			}
        }
        
		[DisplayName("Cancel")]
        public ICommand CancelCommand
		{
		    get { return m_CancelCommand; }
		    private set
		    {
				if (value != null)
					RegisterCommandDestroyer((o) => CancelCommand = null);

		        if (m_CancelCommand != value)
				{
		            ICommand old = m_CancelCommand;
					m_CancelCommand = value;
		            RaisePropertyChanged("CancelCommand");
                    
                    IDisposable d = old as IDisposable;
                    if (d != null)
		                    d.Dispose();
				}
				GC.KeepAlive(this);
			}
        }
        
		[DisplayName("Help")]
        public ICommand HelpCommand
		{
		    get { return m_HelpCommand; }
		    private set
		    {
				if (value != null)
					RegisterCommandDestroyer((o) => HelpCommand = null);

		        if (m_HelpCommand != value)
				{
		            ICommand old = m_HelpCommand;
					m_HelpCommand = value;
		            RaisePropertyChanged("HelpCommand");
                    
                    IDisposable d = old as IDisposable;
                    if (d != null)
		                    d.Dispose();
				}
				GC.KeepAlive(this);
			}
        }
        #endregion
		#region Constructor/Destructor
		public unsafe SolidsDraftToFaceDialogViewModel(ISolidsDraftToPlaneManager* pNativeModel)
			: base(pNativeModel)
		{
			// OK, Cancel and Help each forward straight to the native manager.
			OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
			CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
			HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// Both branches only forward to ViewModelBase9.Dispose, which releases commands and
			// native handles only when disposing is true.
			if (disposing)
			{
				// releases managed resources
				try
				{
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{	// releases unmanaged resources
				try
				{
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}
		#endregion
    }
}
