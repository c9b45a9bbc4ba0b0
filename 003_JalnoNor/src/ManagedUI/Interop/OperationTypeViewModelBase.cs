using System;
using System.Windows.Input;

namespace ManagedUI.Interop
{
   /// <summary>
   /// The base of the add-history manager's editable operation type: its Value, and the plumbing
   /// of a view model that owns its commands.
   /// </summary>
   public abstract class OperationTypeViewModelBase : DisposableViewModelBase
   {
      public virtual JalnoNor.Interop.SolidsAddHistoryManagerViewModel.OperationType Value { get; set; }

      protected void RegisterCommandDestroyer(Action<ICommand> setter)
      {
         RegisterPropertyDestroyer(setter);
      }
   }
}
