namespace JalnoNor.ViewModels
{
   /// <summary>
   /// A view-model wrapping a ISolidsHoleLibrary.
   /// </summary>
   public class SolidsHoleLibraryViewModel
   {
      public enum LibrarySource : int
      {
         IndustryStandard = 0,
         Legacy = 1,
         UserDefined = 2
      }
   }

   /// <summary>
   /// The hole libraries of a ISolidsHoleLibraryCollection.
   /// </summary>
   public class SolidsHoleLibraryViewModelCollection : ManagedUI.Interop.NativeBackedCollection
   {
      public unsafe SolidsHoleLibraryViewModelCollection(ISolidsHoleLibraryCollection* input)
         : base((NativeRecord33*)input) { }
   }
}
