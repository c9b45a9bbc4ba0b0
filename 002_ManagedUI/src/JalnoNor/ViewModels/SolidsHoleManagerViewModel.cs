namespace JalnoNor.ViewModels
{
   /// <summary>
   /// A view-model wrapping a ISolidsHoleManager.
   /// </summary>
   public class SolidsHoleManagerViewModel
   {
      public enum DirectionMethod : int
      {
         Top = 0
      }

      public enum HoleTextSizeEnum : int
      {
         Small = 0,
         Medium = 1,
         Large = 2
      }
   }
}
