/*
 * Gives ObservableViewModelBase read-only OK, Cancel and Help command properties for dialog
 * bindings. Each command is torn down by a private destroyer, a parameterless void method that
 * fits the Action that RegisterPropertyDestroyer accepts, so the base Destruct can run it during
 * Dispose(true). A destroyer clears the field, raises PropertyChanged and only then disposes the
 * old command. Dispose sets a local flag and always calls the base Dispose, which runs the
 * registered destroyers and then releases the observer and native model handles.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;
using System.ComponentModel;
using System.Windows.Input;

namespace JalnoNor.ViewModels
{
  public unsafe class OkCancelHelpViewModel : ObservableViewModelBase, IDisposable
  {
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
          // base.Dispose(true) runs Destruct, then disposes the observer handle and then the
          // native model handle, each in its own finally.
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
      // The field is cleared and the notification raised before disposal, so bindings never see a
      // disposed command. The name string must match the property name, or bound controls will not
      // refresh.
      m_InPropertyDestroyer = true;
      var var_Original = m_OKCommand;
      m_OKCommand = null;
      RaisePropertyChanged("OKCommand");
      {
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
