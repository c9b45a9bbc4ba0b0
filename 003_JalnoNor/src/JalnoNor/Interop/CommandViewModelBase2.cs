/*
 * Gives the chamfer dialog OK, Cancel and Help commands whose actions call the matching handlers
 * on the native manager that ViewModelBase6 holds. Each setter given a non-null command adds
 * itself to the base's command destroyer. Base teardown can then call it with null, which raises
 * PropertyChanged and disposes the outgoing command. Dispose hands its flag straight to the base.
 */
#pragma warning disable
#nullable disable
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JalnoNor.Interop
{
  public class CommandViewModelBase2 : ViewModelBase6, IDisposable
  {
    private ICommand m_OKCommand;
    private ICommand m_CancelCommand;
    private ICommand m_HelpCommand;

    /// <summary>
    /// The base constructor runs first and builds the handle and destroyer state these setters use.
    /// The lambdas read NativeModel only when a command executes, not here.
    /// </summary>
    public unsafe CommandViewModelBase2(ISolidsChamferDistanceAndAngleManager* pNativeModel) : base(pNativeModel)
    {
      // OK, Cancel and Help each forward straight to the native manager.
      this.OKCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnOKCommand());
      this.CancelCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnCancelCommand());
      this.HelpCommand = new ManagedUI.DelegateCommand(() => this.NativeModel.OnHelpCommand());
    }

    [DisplayName("OK")]
    public ICommand OKCommand
    {
      get
      {
        return this.m_OKCommand;
      }
      private set
      {
        // Only non-null values register, so teardown's null call adds nothing. Setting the same
        // command twice registers twice, and the second destroyer call finds the field already
        // null and does nothing.
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.OKCommand = command));
        IDisposable disposable1 = (IDisposable) null;
        ICommand okCommand = this.m_OKCommand;
        if (okCommand != value)
        {
          ICommand icommand = okCommand;
          this.m_OKCommand = value;
          // Listeners get the new command before the old one is disposed, and an old command is
          // disposed only if it implements IDisposable.
          this.RaisePropertyChanged("OKCommand");
          disposable1 = icommand as IDisposable;
        }
        if (disposable1 != null)
          disposable1.Dispose();
        GC.KeepAlive(this);
      }
    }

    [DisplayName("Cancel")]
    public ICommand CancelCommand
    {
      get
      {
        return this.m_CancelCommand;
      }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.CancelCommand = command));
        IDisposable disposable1 = (IDisposable) null;
        ICommand cancelCommand = this.m_CancelCommand;
        if (cancelCommand != value)
        {
          ICommand icommand = cancelCommand;
          this.m_CancelCommand = value;
          this.RaisePropertyChanged("CancelCommand");
          disposable1 = icommand as IDisposable;
        }
        if (disposable1 != null)
          disposable1.Dispose();
        GC.KeepAlive(this);
      }
    }

    [DisplayName("Help")]
    public ICommand HelpCommand
    {
      get
      {
        return this.m_HelpCommand;
      }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(new Action<ICommand>(command => this.HelpCommand = command));
        IDisposable disposable1 = (IDisposable) null;
        ICommand helpCommand = this.m_HelpCommand;
        if (helpCommand != value)
        {
          ICommand icommand = helpCommand;
          this.m_HelpCommand = value;
          this.RaisePropertyChanged("HelpCommand");
          disposable1 = icommand as IDisposable;
        }
        if (disposable1 != null)
          disposable1.Dispose();
        GC.KeepAlive(this);
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches pass the same flag on; the try blocks are empty, so the finally always
      // reaches the base.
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
  }
}
