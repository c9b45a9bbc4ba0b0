namespace JalnoNor.ViewModels
{
   /// <summary>
   /// A view-model wrapping a ISolidsConstantFilletManager.
   /// </summary>
   public class SolidsConstantFilletManagerViewModel
   {
      public enum CheckMethod : int
      {
      }
   }
}
