using System;
using System.ComponentModel;

namespace JalnoNor.ViewModels
{
   /// <summary>
   /// A view-model wrapping a ISolidsHoleLibrary.
   /// </summary>
   public class SolidsHoleLibraryViewModel : ManagedUI.Interop.SolidsHoleLibraryModel
   {
      public enum LibrarySource : int
      {
         IndustryStandard = 0,
         Legacy = 1,
         UserDefined = 2
      }

      /// <summary>
      /// The host names no member handing over the library's editable source, so it starts at its
      /// default over a null pointer.
      /// </summary>
      public unsafe SolidsHoleLibraryViewModel(ISolidsHoleLibrary* pNativeModel)
         : base(pNativeModel)
      {
         m_Source = new ManagedUI.Interop.AssignableValueViewModel(null);
         RegisterPropertyDestroyer(DestroySourceProperty);
      }

      private ManagedUI.Interop.AssignableValueViewModel m_Source;

      [DisplayName("Source")]
      public ManagedUI.Interop.AssignableValueViewModel Source
      {
         get { return m_Source; }
      }

      private void DestroySourceProperty()
      {
         m_InPropertyDestroyer = true;
         ManagedUI.Interop.AssignableValueViewModel destroyed = m_Source;
         m_Source = null;
         RaisePropertyChanged("Source");
         if (destroyed != null)
            destroyed.Dispose();
         GC.KeepAlive(this);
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
