/*
 * Exposes OK, Cancel and Help as bindable commands over a native Boolean manager pointer, which
 * the base class wraps. Each command is built once in the constructor through a private setter.
 * That setter registers itself with the base, so that base disposal can later assign null through
 * it and dispose the old command.
 */
using System.ComponentModel;
using System.Windows.Input;
using System;
namespace JalnoNor.Interop
  {
    public class DialogViewModel : ManagedUI.Interop.NativeModelViewModel3, IDisposable
    {
      private ICommand m_OKCommand;
      private ICommand m_CancelCommand;
      private ICommand m_HelpCommand;

      /// <summary>
      /// The pointer goes to the base constructor; the command lambdas read NativeModel each time
      /// they run, not when they are created.
      /// </summary>
      public unsafe DialogViewModel(global::ISolidsBooleanManager* pNativeModel) : base(pNativeModel)
      {
        // OK, Cancel and Help each forward straight to the native manager.
        OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
        // Cancel and Help follow the same shape as OK, each calling its own native handler with no
        // argument.
        CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
        HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
      }

      [DisplayName("OK")]
      public ICommand OKCommand
      {
        get { return m_OKCommand; }
        private set
        {
          // Only non-null values register the setter, so the base's teardown call with null does
          // not add another entry.
          if (value != null)
            RegisterCommandDestroyer(command => OKCommand = command);
          ICommand oldValue = m_OKCommand;
          // A reference comparison: assigning the current command again raises nothing and
          // disposes nothing.
          if (oldValue != value)
          {
            m_OKCommand = value;
            RaisePropertyChanged("OKCommand");
            // The old command is disposed only if it implements IDisposable, and only after
            // listeners have been told of the new value.
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
              disposable.Dispose();
          }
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
            RegisterCommandDestroyer(command => CancelCommand = command);
          ICommand oldValue = m_CancelCommand;
          if (oldValue != value)
          {
            m_CancelCommand = value;
            RaisePropertyChanged("CancelCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
              disposable.Dispose();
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
            RegisterCommandDestroyer(command => HelpCommand = command);
          ICommand oldValue = m_HelpCommand;
          if (oldValue != value)
          {
            m_HelpCommand = value;
            RaisePropertyChanged("HelpCommand");
            IDisposable disposable = oldValue as IDisposable;
            if (disposable != null)
              disposable.Dispose();
          }
          GC.KeepAlive(this);
        }
      }

      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
      protected override void Dispose(bool disposing)
      {
        // Both branches hand the flag to the base unchanged; in the base only Dispose(true) tears
        // down commands and native references.
        if (disposing)
          base.Dispose(true);
        else
          base.Dispose(false);
      }
    };
  }; //JalnoNor.Interop
