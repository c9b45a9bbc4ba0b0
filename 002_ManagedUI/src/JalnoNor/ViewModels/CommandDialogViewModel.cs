/*
 * Adds read-only OK, Cancel and Help commands to BooleanNativeModelViewModelBase so dialogs can
 * bind to them. Each command has a private destroyer that clears its field, raises PropertyChanged
 * under the command's name and only then disposes the old command if it implements IDisposable.
 * Dispose sets its own flag and forwards to the base Dispose from a finally block in both
 * branches, so the base teardown runs even if this level fails.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using MCCoreBase.ViewModels;

namespace JalnoNor.ViewModels
{
  public class CommandDialogViewModel : BooleanNativeModelViewModelBase, IDisposable
  {
    /// <summary>
    /// This flag is private to this class, so it is separate from same-named flags elsewhere in the
    /// hierarchy. It records that Dispose(true) has run, but it does not stop a repeat call from
    /// reaching base.Dispose.
    /// </summary>
    private bool m_IsDisposed;

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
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
          // Because this call sits in finally, the base teardown still runs if the block above
          // throws.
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

    #region commands

    private ICommand m_OKCommand;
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
      // The inherited flag is set before the notification, so any code that runs during
      // PropertyChanged sees it on.
      m_InPropertyDestroyer = true;
      var var_Original = m_OKCommand;
      m_OKCommand = null;
      RaisePropertyChanged("OKCommand");
      {
        // Disposal comes after the notification, so a listener that re-reads OKCommand gets null
        // and never a disposed command. The as cast means a command that is not IDisposable is
        // simply dropped.
        IDisposable var_AsIDisposable = var_Original as IDisposable;
        if (var_AsIDisposable != null)
        {
          var_AsIDisposable.Dispose();
        }
      }
    }

    private ICommand m_CancelCommand;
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
      var var_Original = m_CancelCommand;
      m_CancelCommand = null;
      RaisePropertyChanged("CancelCommand");
      {
        IDisposable var_AsIDisposable = var_Original as IDisposable;
        if (var_AsIDisposable != null)
        {
          var_AsIDisposable.Dispose();
        }
      }
    }

    private ICommand m_HelpCommand;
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
      var var_Original = m_HelpCommand;
      m_HelpCommand = null;
      RaisePropertyChanged("HelpCommand");
      {
        IDisposable var_AsIDisposable = var_Original as IDisposable;
        if (var_AsIDisposable != null)
        {
          var_AsIDisposable.Dispose();
        }
      }
    }

    #endregion

  }

}
