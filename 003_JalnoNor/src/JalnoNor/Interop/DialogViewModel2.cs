/*
 * Exposes OK, Cancel and Help as bindable ICommand properties over a native disassemble manager
 * whose pointer the base class wraps. Each command setter registers itself with the base as a
 * destroyer, raises PropertyChanged on a real change, and disposes the command it replaces when
 * that command is IDisposable. When the base is disposed, it calls every registered setter with
 * null, so each command is cleared, announced and disposed through the same setter that first
 * stored it.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace JalnoNor.Interop
{
  public class DialogViewModel2 : NativeModelViewModel5, IDisposable
  {
    private ICommand m_OKCommand;
    private ICommand m_CancelCommand;
    private ICommand m_HelpCommand;

    public unsafe DialogViewModel2(ISolidsDisassembleManager* pNativeModel)
      : base(pNativeModel)
    {
      // OK, Cancel and Help each forward straight to the native manager.
      this.OKCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
      this.CancelCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnCancelCommand());
      this.HelpCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnHelpCommand());
    }

    /// <summary>
    /// Holds no resources of its own; both branches only forward to the base, whose Dispose(true)
    /// clears the commands.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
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

    [DisplayName("OK")]
    public ICommand OKCommand
    {
      get => this.m_OKCommand;
      private set
      {
        // Each non-null assignment adds another destroyer, so a second assignment leaves two; on
        // disposal the first null call clears the field, and the second finds null equal to null
        // and does nothing.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.OKCommand = command));
        IDisposable disposable;
        if (this.m_OKCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          ICommand okCommand = this.m_OKCommand;
          this.m_OKCommand = value;
          // The event fires after the field holds the new value and before the old command is
          // disposed, so handlers that read the property see the new command.
          this.RaisePropertyChanged(nameof (OKCommand));
          disposable = okCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }

    [DisplayName("Cancel")]
    public ICommand CancelCommand
    {
      get => this.m_CancelCommand;
      private set
      {
        // Same register, compare, notify and dispose steps as OKCommand.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.CancelCommand = command));
        IDisposable disposable;
        if (this.m_CancelCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          ICommand cancelCommand = this.m_CancelCommand;
          this.m_CancelCommand = value;
          this.RaisePropertyChanged(nameof (CancelCommand));
          disposable = cancelCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }

    [DisplayName("Help")]
    public ICommand HelpCommand
    {
      get => this.m_HelpCommand;
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.HelpCommand = command));
        IDisposable disposable;
        if (this.m_HelpCommand == value)
        {
          GC.KeepAlive(this);
        }
        else
        {
          ICommand helpCommand = this.m_HelpCommand;
          this.m_HelpCommand = value;
          this.RaisePropertyChanged(nameof (HelpCommand));
          disposable = helpCommand as IDisposable;
          if (disposable == null)
            return;
          disposable.Dispose();
        }
      }
    }
  }
}
