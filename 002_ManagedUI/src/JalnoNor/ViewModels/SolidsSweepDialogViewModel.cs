/*
 * Supplies OK, Cancel and Help commands to a dialog view over the native sweep manager model held
 * by NativeViewModelBase12. Each command sits behind a read-only property and a destroyer that
 * nulls the field, raises the change, then disposes the old command if it is disposable. Disposal
 * records a flag and hands on to the base, whose managed path runs the registered destroyers and
 * releases the native handles.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using MCCoreBase.Interop.Chaining;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels;

/// <summary>
/// The public Dispose() comes from the base class, which calls the override below with true and
/// then suppresses finalization.
/// </summary>
public class SolidsSweepDialogViewModel : NativeViewModelBase12, IDisposable
{
    private ICommand m_OKCommand;

    private ICommand m_CancelCommand;

    private ICommand m_HelpCommand;

    private bool m_IsDisposed;

    [DisplayName("OKCommand")]
    public ICommand OKCommand => m_OKCommand;

    private void DestroyOKCommandProperty()
    {
        m_InPropertyDestroyer = true;
        object okCommand = m_OKCommand;
        m_OKCommand = null;
        RaisePropertyChanged("OKCommand");
        // Commands that do not implement IDisposable are dropped without further cleanup.
        if (okCommand is IDisposable disposable)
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
        object cancelCommand = m_CancelCommand;
        m_CancelCommand = null;
        RaisePropertyChanged("CancelCommand");
        if (cancelCommand is IDisposable disposable)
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
        object helpCommand = m_HelpCommand;
        m_HelpCommand = null;
        RaisePropertyChanged("HelpCommand");
        if (helpCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// When disposing is true, the return inside try still lets finally run base.Dispose(disposing:
    /// true) on every call.
    /// </summary>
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
                return;
            }
            finally
            {
                base.Dispose(disposing: true);
            }
        }
        try
        {
        }
        finally
        {
            base.Dispose(disposing: false);
        }
    }
}
