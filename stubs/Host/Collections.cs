// Stand-ins for the host's managed collections of entity and chain references, which the dialogs
// hold and dispose. The host fills them; here they stay empty.
using System;
using System.Collections.ObjectModel;

namespace MCCoreBase.ViewModels.Entity
{
   public class EntityReferenceViewModelCollection : ObservableCollection<object>, IDisposable
   {
      public void Dispose() => Clear();
   }
}

namespace MCCoreBase.Interop.Chaining
{
   public class ChainReferenceViewModelCollection : ObservableCollection<object>, IDisposable
   {
      public void Dispose() => Clear();
   }
}
