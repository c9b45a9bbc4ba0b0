using System;
using System.Windows.Input;

namespace ManagedUI
{
   /// <summary>
   /// A command that runs a delegate; always executable.
   /// </summary>
   public class DelegateCommand : ICommand
   {
      private readonly Action m_Execute;

      public DelegateCommand(Action execute)
      {
         m_Execute = execute;
      }

      public event EventHandler CanExecuteChanged { add { } remove { } }

      public bool CanExecute(object parameter) => true;

      public void Execute(object parameter) => m_Execute();
   }

   /// <summary>
   /// A command that runs a delegate with its parameter converted to T (XAML passes strings).
   /// </summary>
   public class DelegateCommand<T> : ICommand
   {
      private readonly Action<T> m_Execute;

      public DelegateCommand(Action<T> execute)
      {
         m_Execute = execute;
      }

      public event EventHandler CanExecuteChanged { add { } remove { } }

      public bool CanExecute(object parameter) => true;

      public void Execute(object parameter)
      {
         Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
         m_Execute(parameter is T value ? value
            : type.IsEnum ? (T)Enum.Parse(type, parameter.ToString())
            : (T)Convert.ChangeType(parameter, type, System.Globalization.CultureInfo.InvariantCulture));
      }
   }
}
