namespace ManagedUI.Interop
{
   /// <summary>Base of the copy-data view model.</summary>
   public class CopyDataViewModelBase : DisposableViewModelBase, IViewModelBase
   {
   }

   /// <summary>Base of the split dialog's editable flowline method.</summary>
   public class FlowlineMethodViewModelBase : DisposableViewModelBase, IViewModelBase
   {
      public virtual JalnoNor.ViewModels.SolidsSplitManagerViewModel.FlowlineMethod Value { get; set; }
   }

   /// <summary>Base of the hole style's editable style value.</summary>
   public class InteropGcObjectC : DisposableViewModelBase, IViewModelBase
   {
      public virtual JalnoNor.ViewModels.SolidsHoleStyleCommonViewModel.StyleEnum Value { get; set; }
   }

   /// <summary>Base of the hole dialog's editable text size.</summary>
   public class ViewModelBase4 : DisposableViewModelBase, IViewModelBase
   {
      public virtual JalnoNor.ViewModels.SolidsHoleManagerViewModel.HoleTextSizeEnum Value { get; set; }
   }
}
