/*
 * Holds a hole text size enum value and exposes a command that sets it from a string. The command
 * parses the string and assigns through the Value setter, which raises PropertyChanged only on a
 * real change. A destroyer registered with the base class clears the command, notifies listeners,
 * then disposes the old command if it is disposable.
 */
namespace ManagedUI.Interop
{
  public class HoleTextSizeViewModel : ViewModelBase4
  {
    private bool m_IsDisposed;
    private System.Windows.Input.ICommand m_AssignValueCommand;

    public HoleTextSizeViewModel()
    {
      // The command passes its string parameter to OnAssignValueCommand.
      this.m_AssignValueCommand = new ManagedUI.DelegateCommand<string>(value => this.OnAssignValueCommand(value));
      this.RegisterPropertyDestroyer<System.Windows.Input.ICommand>(command => this.DestroyAssignValueCommandProperty());
    }

    [System.ComponentModel.DisplayName("AssignValueCommand")]
    [System.ComponentModel.Browsable(false)]
    public System.Windows.Input.ICommand AssignValueCommand
    {
      get{
        return this.m_AssignValueCommand;
        }
    }

    private void DestroyAssignValueCommandProperty()
    {
      this.m_InPropertyDestroyer = true;
      System.Windows.Input.ICommand m_AssignValueCommand = this.m_AssignValueCommand;
      // The field is cleared before the change event, so listeners reading AssignValueCommand see
      // null; the old instance is disposed only after they are notified.
      this.m_AssignValueCommand = (System.Windows.Input.ICommand) null;
      this.RaisePropertyChanged("AssignValueCommand");
      System.IDisposable disposable = (object) m_AssignValueCommand as System.IDisposable;
      if (disposable != null)
        disposable.Dispose();
      System.GC.KeepAlive(this);
    }

    private JalnoNor.ViewModels.SolidsHoleManagerViewModel.HoleTextSizeEnum m_Value;
    public override JalnoNor.ViewModels.SolidsHoleManagerViewModel.HoleTextSizeEnum Value
    {
      get
      {
        return this.m_Value;
      }
      set
      {
        // Assigning the size it already holds raises no event.
        if (this.m_Value != value)
        {
          this.m_Value = value;
          this.RaisePropertyChanged("Value");
        }
      }
    }

    private void OnAssignValueCommand(string value)
    {
      // Enum.Parse accepts a member name, case-sensitively, or a numeric string; null or an
      // unknown name throws, and Value then stays unchanged.
      this.Value = (JalnoNor.ViewModels.SolidsHoleManagerViewModel.HoleTextSizeEnum) System.Enum.Parse(typeof (JalnoNor.ViewModels.SolidsHoleManagerViewModel.HoleTextSizeEnum), value);
      System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      // Both branches call base.Dispose with the same flag from a finally block, so the base
      // cleanup runs even if the code before it throws.
      if (disposing)
      {
        try
        {
          if (!this.m_IsDisposed)
            this.m_IsDisposed = true;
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
