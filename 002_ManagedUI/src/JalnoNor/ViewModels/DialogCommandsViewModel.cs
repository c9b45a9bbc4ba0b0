/*
 * Exposes OK, Cancel and Help commands for a dialog, each forwarding to the native
 * ISolidsHoleManager held by the NativeViewModelBase8 base. The constructor builds the commands
 * and registers one destroyer per command. On Dispose(true) the local flag is set first. The base
 * then runs the destroyers, and each one clears its field, raises PropertyChanged and disposes the
 * old command. Only after that does the base release its native handles.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace JalnoNor.ViewModels
{

public class DialogCommandsViewModel : NativeViewModelBase8, System.IDisposable
{
    public unsafe DialogCommandsViewModel(ISolidsHoleManager* pNativeModel)
        : base(pNativeModel)
    {
        // OK, Cancel and Help each forward straight to the native manager.
        m_OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
        m_CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
        m_HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
        // The base invokes destroyers in registration order, so disposal clears OK, then Cancel,
        // then Help. Registering the same destroyer again is ignored by the base.
        RegisterPropertyDestroyer(DestroyOKCommandProperty);
        RegisterPropertyDestroyer(DestroyCancelCommandProperty);
        RegisterPropertyDestroyer(DestroyHelpCommandProperty);
    }

    #region bool m_IsDisposed

    private bool m_IsDisposed;

    #endregion
    
    #region void Dispose(bool disposing)
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // The local step sits in a try and the base call in its finally, so the base cleanup still
        // runs if the local step throws.
        if (disposing)
        {
            try
            {
                ReleaseManagedResources();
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
                // With disposing false the base releases nothing, because its Dispose(bool) only
                // acts when disposing is true.
                base.Dispose(false);
            }
        }
    }
    #endregion
    
    #region void ReleaseManagedResources()
    
    /// <summary>
    /// Sets the flag on the first call; later calls find it already true and change nothing.
    /// </summary>
    private void ReleaseManagedResources()
    {
        if (!m_IsDisposed)
        {
            m_IsDisposed = true;
        }
    }
    #endregion

    #region ICommand m_OKCommand

    private System.Windows.Input.ICommand m_OKCommand;

    [DisplayName("OKCommand")]
    public System.Windows.Input.ICommand OKCommand
    {
        get
        {
            return m_OKCommand;
        }
    }
    private void DestroyOKCommandProperty()
    {
        // Records that a destroyer has run; nothing here resets it to false.
        m_InPropertyDestroyer = true;
        ICommand existing = m_OKCommand;
        // The field is nulled before PropertyChanged is raised, so listeners that read OKCommand
        // get null rather than the command about to be disposed.
        m_OKCommand = null;
        RaisePropertyChanged("OKCommand");
        // Only a command that implements IDisposable is disposed; for any other command the
        // reference is simply dropped.
        IDisposable d = existing as IDisposable;
        if (d != null)
        {
            d.Dispose();
        }
        GC.KeepAlive(this);
    }
    #endregion

    #region ICommand m_CancelCommand

    private System.Windows.Input.ICommand m_CancelCommand;

    [DisplayName("CancelCommand")]
    public System.Windows.Input.ICommand CancelCommand
    {
        get
        {
            return m_CancelCommand;
        }
    }
    private void DestroyCancelCommandProperty()
    {
        // Same sequence as the OK destroyer: set the flag, clear the field, raise CancelCommand,
        // then dispose the old command if possible.
        m_InPropertyDestroyer = true;
        ICommand existing = m_CancelCommand;
        m_CancelCommand = null;
        RaisePropertyChanged("CancelCommand");
        IDisposable d = existing as IDisposable;
        if (d != null)
        {
            d.Dispose();
        }
        GC.KeepAlive(this);
    }
    #endregion

    #region ICommand m_HelpCommand

    private System.Windows.Input.ICommand m_HelpCommand;

    [DisplayName("HelpCommand")]
    public System.Windows.Input.ICommand HelpCommand
    {
        get
        {
            return m_HelpCommand;
        }
    }
    private void DestroyHelpCommandProperty()
    {
        // Same clear-notify-dispose sequence, applied to HelpCommand.
        m_InPropertyDestroyer = true;
        ICommand existing = m_HelpCommand;
        m_HelpCommand = null;
        RaisePropertyChanged("HelpCommand");
        IDisposable d = existing as IDisposable;
        if (d != null)
        {
            d.Dispose();
        }
        GC.KeepAlive(this);
    }
    #endregion
}
}
