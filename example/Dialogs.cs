using System;
using System.Collections.Generic;

namespace JalnoNor.Example
{
   /// <summary>
   /// The host's side of a dialog: its native manager, created on the stand-in host, and the
   /// dialog's view model created on that manager.
   /// </summary>
   public sealed unsafe class Dialog : IDisposable
   {
      public readonly void* Manager;
      public readonly object ViewModel;

      public Dialog(void* manager, object viewModel)
      {
         Manager = manager;
         ViewModel = viewModel;
      }

      public IReadOnlyList<string> HostCalls => StandInHost.Calls(Manager);

      public void Dispose()
      {
         (ViewModel as IDisposable)?.Dispose();
         StandInHost.Free(Manager);
      }
   }

   /// <summary>The one table that joins each dialog to its native manager and its view model.</summary>
   public static unsafe class Dialogs
   {
      public static readonly SortedDictionary<string, Func<Dialog>> Table = new()
      {
         ["SolidsChangeFaceColorManager"] = On<ISolidsChangeFaceColorManager>(p => new JalnoNor.ViewModels.SolidsChangeFaceColorManagerViewModel((ISolidsChangeFaceColorManager*)p)),
         // chamfer, boolean, align, position, move
         ["SolidsMoveManager"] = On<ISolidsMoveManager>(p => new JalnoNor.ViewModels.SolidsMoveManagerViewModel((ISolidsMoveManager*)p)),
         // hole, hole axis, find holes
         ["SolidsHoleManager"] = On<ISolidsHoleManager>(p => new JalnoNor.ViewModels.SolidsHoleManagerViewModel((ISolidsHoleManager*)p)),
         // fillets
         ["SolidsConstantFilletManager"] = On<ISolidsConstantFilletManager>(p => new JalnoNor.ViewModels.SolidsConstantFilletManagerViewModel((ISolidsConstantFilletManager*)p)),
         ["SolidsFaceFaceFilletManager"] = On<ISolidsFaceFaceFilletManager>(p => new JalnoNor.Interop.SolidsFaceFaceFilletManagerViewModel((ISolidsFaceFaceFilletManager*)p)),
         ["SolidsModifySolidFilletsManager"] = On<ISolidsModifySolidFilletsManager>(p => new JalnoNor.Interop.SolidsModifySolidFilletsManagerViewModel((ISolidsModifySolidFilletsManager*)p)),
         ["SolidsRemoveSolidFilletsManager"] = On<ISolidsRemoveSolidFilletsManager>(p => new JalnoNor.Interop.SolidsRemoveSolidFilletsManagerViewModel((ISolidsRemoveSolidFilletsManager*)p)),
         ["SolidsVariableFilletManager"] = On<ISolidsVariableFilletManager>(p => new JalnoNor.Interop.SolidsVariableFilletManagerViewModel((ISolidsVariableFilletManager*)p)),
         // extrude, revolve, loft, sweep, from surfaces, thicken, shell
         ["SolidsRevolveManager"] = On<ISolidsRevolveManager>(p => new JalnoNor.ViewModels.SolidsRevolveManagerViewModel((ISolidsRevolveManager*)p)),
         // draft, push-pull, remove faces, repair, modify feature
         ["SolidsPushPullManager"] = On<ISolidsPushPullManager>(p => new JalnoNor.ViewModels.SolidsPushPullManagerViewModel((ISolidsPushPullManager*)p)),
         // pattern, split, trim, disassemble, add history, wireframe
         ["SolidsSplitManager"] = On<ISolidsSplitManager>(p => new JalnoNor.ViewModels.SolidsSplitManagerViewModel((ISolidsSplitManager*)p)),
         ["SolidsTrimToPlaneManager"] = On<ISolidsTrimToPlaneManager>(p => new JalnoNor.ViewModels.SolidsTrimToPlaneManagerViewModel((ISolidsTrimToPlaneManager*)p)),
         ["SolidsAddHistoryManager"] = On<ISolidsAddHistoryManager>(p => new JalnoNor.ViewModels.SolidsAddHistoryManagerViewModel((ISolidsAddHistoryManager*)p)),
      };

      static Func<Dialog> On<T>(Func<nint, object> open) where T : unmanaged => () =>
      {
         T* manager = StandInHost.Create<T>();
         return new Dialog(manager, open((nint)manager));
      };

      public static Dialog Open(string name) => Table[name]();
   }
}
