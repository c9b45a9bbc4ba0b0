/*
 * Exposes OK, Cancel and Help as bindable commands for a dialog whose work is done by the native
 * manager reached through the base class's NativeModel. The constructor assigns each command
 * through a private setter. That setter stores the command with SetProperty and registers with the
 * base a lambda that writes back into the same property. When the base's Dispose(true) runs, it
 * calls those lambdas with null. Each command is then cleared, its change notification is raised,
 * and the old command is disposed if it implements IDisposable.
 */
namespace JalnoNor.Interop
      {
        using System;
        using System.Runtime.InteropServices;
        using System.ComponentModel;
    using MCCoreBase.Interop;

    using ManagedUI.Interop;
    using System.Windows.Input;


    /// <summary>
    /// Dialog view model providing the OK, Cancel and Help commands.
    /// <para>Derives from EditableViewModelBase
    /// </para>
    /// </summary>
   public class DialogViewModel3 : EditableViewModelBase, IDisposable
   {

    #region Fields

    /// <summary>
    /// Backing fields, written only through the property setters so that notification and disposal
    /// of the replaced command always happen together.
    /// </summary>
    private ICommand m_OKCommand;
    private ICommand m_CancelCommand;
    private ICommand m_HelpCommand;

    #endregion // Fields

    public unsafe DialogViewModel3(ISolidsExtrudeManager* pNativeModel)
      : base(pNativeModel)
    {
      // Each lambda reads NativeModel when the command executes, not at construction, so it
      // dereferences whatever pointer the base handle holds at that moment.
      OKCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnOKCommand());
      CancelCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnCancelCommand());
      HelpCommand = new ManagedUI.DelegateCommand(() => NativeModel.OnHelpCommand());
    }

    #region Private Methods

    /// <summary>
    /// Stores a new value, raises the change notification and disposes the replaced value.
    /// </summary>
    private void SetProperty<T>(T value, ref T field, string propertyName) where T : class
    {
      // Compares by reference, so assigning the same object again does nothing. Example: when
      // dispose clears OKCommand, a first null assignment swaps out and disposes the old command,
      // and any repeated null assignment finds null == null and stops.
      T oldValue = field;
      if (!ReferenceEquals(oldValue, value))
      {
        field = value;
        RaisePropertyChanged(propertyName);
        IDisposable disposable = oldValue as IDisposable;
        if (disposable != null)
        {
          disposable.Dispose();
        }
      }
    }

    #endregion // Private Methods

    #region Commands

    #region OKCommand
    /// <summary>
    /// DisplayName supplies the label that ComponentModel-based tools such as property grids show
    /// for this command.
    /// </summary>
    [DisplayName("OK")]
    public ICommand OKCommand
    {
      get
      {
        return m_OKCommand;
      }
      private set
      {
        // The destroyer passes null, so this check keeps clearing during dispose from registering
        // yet another destroyer.
        if (value != null)
        {
          RegisterCommandDestroyer((Action<ICommand>)((ICommand command) => OKCommand = command));
        }
        SetProperty(value, ref m_OKCommand, "OKCommand");
      }
    }

    #endregion // OKCommand

    #region CancelCommand
    [DisplayName("Cancel")]
    public ICommand CancelCommand
    {
        get { return m_CancelCommand ; }
        private set
        {
            if (value != null)
            {
                RegisterCommandDestroyer((Action<ICommand>) (
                    (ICommand command) => this.CancelCommand = command ));
            }
            SetProperty(value, ref m_CancelCommand, "CancelCommand");
        }
    }

    #endregion // CancelCommand

    #region HelpCommand
    [DisplayName("Help")]
    public ICommand HelpCommand
    {
        get { return m_HelpCommand ; }
        private set
        {
            if (value != null)
            {
                RegisterCommandDestroyer((Action<ICommand>) (
                    (ICommand command) => this.HelpCommand = command ));
            }
            SetProperty(value, ref m_HelpCommand, "HelpCommand");
        }
    }

    #endregion // HelpCommand

    #endregion // Commands

    #region Methods Used By Dispose Pattern

    /// <summary>
    /// Releases the resources held by the view model.
    /// </summary>
    /// <param name="is_disposing">True when called from Dispose, false when finalizing.</param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool is_disposing)
    {
      // Both branches forward the same flag to the base. The base's finalizer branch does nothing,
      // so commands are cleared and native handles are released only when Dispose() is called.
      if (is_disposing)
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

    #endregion // Methods Used By Dispose Pattern
  } // End of the DialogViewModel3
} // End of the JalnoNor.Interop name space.
