/*
 * Builds dialogs on demand from a name. Each entry of a sorted table maps a dialog name to a
 * factory. The factory first asks StandInHost for a native manager of the matching interface type,
 * then constructs the view model on that manager's pointer. The pair comes back as a Dialog, which
 * owns both and releases them in Dispose, view model first and manager last. Nothing is created
 * when the table is built, and every Open call runs its factory again, yielding a new manager and
 * view model.
 */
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
      /// <summary>
      /// Kept untyped so one Dialog can hold a manager of any interface type in Table; the view
      /// model was given the same pointer cast to its interface type.
      /// </summary>
      public readonly void* Manager;
      /// <summary>
      /// Typed object so unrelated view model classes fit one field; Program reads and writes it
      /// only through reflection.
      /// </summary>
      public readonly object ViewModel;

      /// <summary>
      /// The Dialog takes over both objects, and Dispose is what releases them, which is why
      /// Program holds it in a using declaration.
      /// </summary>
      public Dialog(void* manager, object viewModel)
      {
         Manager = manager;
         ViewModel = viewModel;
      }

      /// <summary>
      /// Asks StandInHost afresh on each read for the calls recorded against this manager; Program
      /// reads it while the dialog is still open, before the using scope disposes it.
      /// </summary>
      public IReadOnlyList<string> HostCalls => StandInHost.Calls(Manager);

      /// <summary>
      /// The view model is disposed before the manager is freed: it was built on the manager's
      /// pointer, so freeing first would leave anything its Dispose does with the manager pointing
      /// at released memory. View models that do not implement IDisposable are skipped by the
      /// null-conditional call.
      /// </summary>
      public void Dispose()
      {
         (ViewModel as IDisposable)?.Dispose();
         StandInHost.Free(Manager);
      }
   }

   /// <summary>The one table that joins each dialog to its native manager and its view model.</summary>
   public static unsafe class Dialogs
   {
      /// <summary>
      /// A SortedDictionary, so Keys, as listed by Main and in its unknown-name message, come out
      /// in the default string comparer's order rather than the order written here. Entries use the
      /// indexer form, so a repeated key would silently replace the earlier entry instead of
      /// throwing. The generic argument of On and the cast inside each lambda must name the same
      /// interface, because the lambda reinterprets the raw address without any check.
      /// </summary>
      public static readonly SortedDictionary<string, Func<Dialog>> Table = new()
      {
         ["SolidsChangeFaceColorManager"] = On<ISolidsChangeFaceColorManager>(p => new JalnoNor.ViewModels.SolidsChangeFaceColorManagerViewModel((ISolidsChangeFaceColorManager*)p)),
         // chamfer, boolean, align, position, move
         ["SolidsAlignToFaceManager"] = On<ISolidsAlignToFaceManager>(p => new JalnoNor.Interop.SolidsAlignToFaceManagerViewModel((ISolidsAlignToFaceManager*)p)),
         ["SolidsAlignToPlaneManager"] = On<ISolidsAlignToPlaneManager>(p => new JalnoNor.Interop.SolidsAlignToPlaneManagerViewModel((ISolidsAlignToPlaneManager*)p)),
         ["SolidsBooleanManager"] = On<ISolidsBooleanManager>(p => new JalnoNor.Interop.SolidsBooleanManagerViewModel((ISolidsBooleanManager*)p)),
         ["SolidsChamferDistanceAndAngleManager"] = On<ISolidsChamferDistanceAndAngleManager>(p => new JalnoNor.Interop.SolidsChamferDistanceAndAngleManagerViewModel((ISolidsChamferDistanceAndAngleManager*)p)),
         ["SolidsChamferOneDistanceManager"] = On<ISolidsChamferOneDistanceManager>(p => new JalnoNor.Interop.SolidsChamferOneDistanceManagerViewModel((ISolidsChamferOneDistanceManager*)p)),
         ["SolidsChamferTwoDistanceManager"] = On<ISolidsChamferTwoDistanceManager>(p => new JalnoNor.Interop.SolidsChamferTwoDistanceManagerViewModel((ISolidsChamferTwoDistanceManager*)p)),
         ["SolidsSolidPositionManager"] = On<ISolidsSolidPositionManager>(p => new JalnoNor.Interop.SolidsSolidPositionManagerViewModel((ISolidsSolidPositionManager*)p)),
         ["SolidsMoveManager"] = On<ISolidsMoveManager>(p => new JalnoNor.ViewModels.SolidsMoveManagerViewModel((ISolidsMoveManager*)p)),
         // hole, hole axis, find holes
         ["SolidsHoleManager"] = On<ISolidsHoleManager>(p => new JalnoNor.ViewModels.SolidsHoleManagerViewModel((ISolidsHoleManager*)p)),
         ["SolidsHoleAxisManager"] = On<ISolidsHoleAxisManager>(p => new JalnoNor.Interop.SolidsHoleAxisManagerViewModel((ISolidsHoleAxisManager*)p)),
         ["SolidsFindHolesManager"] = On<ISolidsFindHolesManager>(p => new JalnoNor.Interop.SolidsFindHolesManagerViewModel((ISolidsFindHolesManager*)p)),
         // fillets
         ["SolidsConstantFilletManager"] = On<ISolidsConstantFilletManager>(p => new JalnoNor.ViewModels.SolidsConstantFilletManagerViewModel((ISolidsConstantFilletManager*)p)),
         ["SolidsFaceFaceFilletManager"] = On<ISolidsFaceFaceFilletManager>(p => new JalnoNor.Interop.SolidsFaceFaceFilletManagerViewModel((ISolidsFaceFaceFilletManager*)p)),
         ["SolidsModifySolidFilletsManager"] = On<ISolidsModifySolidFilletsManager>(p => new JalnoNor.Interop.SolidsModifySolidFilletsManagerViewModel((ISolidsModifySolidFilletsManager*)p)),
         ["SolidsRemoveSolidFilletsManager"] = On<ISolidsRemoveSolidFilletsManager>(p => new JalnoNor.Interop.SolidsRemoveSolidFilletsManagerViewModel((ISolidsRemoveSolidFilletsManager*)p)),
         ["SolidsVariableFilletManager"] = On<ISolidsVariableFilletManager>(p => new JalnoNor.Interop.SolidsVariableFilletManagerViewModel((ISolidsVariableFilletManager*)p)),
         // extrude, revolve, loft, sweep, from surfaces, thicken, shell
         ["SolidsExtrudeManager"] = On<ISolidsExtrudeManager>(p => new JalnoNor.Interop.SolidsExtrudeManagerViewModel((ISolidsExtrudeManager*)p)),
         ["SolidsLoftManager"] = On<ISolidsLoftManager>(p => new JalnoNor.Interop.SolidsLoftManagerViewModel((ISolidsLoftManager*)p)),
         ["SolidsSweepManager"] = On<ISolidsSweepManager>(p => new JalnoNor.Interop.SolidsSweepManagerViewModel((ISolidsSweepManager*)p)),
         ["SolidsSweepClassicManager"] = On<ISolidsSweepClassicManager>(p => new JalnoNor.Interop.SolidsSweepClassicManagerViewModel((ISolidsSweepClassicManager*)p)),
         ["SolidsFromSurfacesManager"] = On<ISolidsFromSurfacesManager>(p => new JalnoNor.Interop.SolidsFromSurfacesManagerViewModel((ISolidsFromSurfacesManager*)p)),
         ["SolidsThickenManager"] = On<ISolidsThickenManager>(p => new JalnoNor.Interop.SolidsThickenManagerViewModel((ISolidsThickenManager*)p)),
         ["SolidsShellManager"] = On<ISolidsShellManager>(p => new JalnoNor.Interop.SolidsShellManagerViewModel((ISolidsShellManager*)p)),
         ["SolidsRevolveManager"] = On<ISolidsRevolveManager>(p => new JalnoNor.ViewModels.SolidsRevolveManagerViewModel((ISolidsRevolveManager*)p)),
         // draft, push-pull, remove faces, repair, modify feature
         ["SolidsDraftToEdgeManager"] = On<ISolidsDraftToEdgeManager>(p => new JalnoNor.Interop.SolidsDraftToEdgeManagerViewModel((ISolidsDraftToEdgeManager*)p)),
         ["SolidsDraftToExtrudeManager"] = On<ISolidsDraftToExtrudeManager>(p => new JalnoNor.Interop.SolidsDraftToExtrudeManagerViewModel((ISolidsDraftToExtrudeManager*)p)),
         ["SolidsDraftToFaceManager"] = On<ISolidsDraftToFaceManager>(p => new JalnoNor.Interop.SolidsDraftToFaceManagerViewModel((ISolidsDraftToFaceManager*)p)),
         ["SolidsDraftToPlaneManager"] = On<ISolidsDraftToPlaneManager>(p => new JalnoNor.Interop.SolidsDraftToPlaneManagerViewModel((ISolidsDraftToPlaneManager*)p)),
         ["SolidsRemoveFacesManager"] = On<ISolidsRemoveFacesManager>(p => new JalnoNor.Interop.SolidsRemoveFacesManagerViewModel((ISolidsRemoveFacesManager*)p)),
         ["SolidsRepairSmallFacesManager"] = On<ISolidsRepairSmallFacesManager>(p => new JalnoNor.Interop.SolidsRepairSmallFacesManagerViewModel((ISolidsRepairSmallFacesManager*)p)),
         ["SolidsModifySolidFeatureManager"] = On<ISolidsModifySolidFeatureManager>(p => new JalnoNor.Interop.SolidsModifySolidFeatureManagerViewModel((ISolidsModifySolidFeatureManager*)p)),
         ["SolidsPushPullManager"] = On<ISolidsPushPullManager>(p => new JalnoNor.ViewModels.SolidsPushPullManagerViewModel((ISolidsPushPullManager*)p)),
         // pattern, split, trim, disassemble, add history, wireframe
         ["SolidsCircularPatternManager"] = On<ISolidsCircularPatternManager>(p => new JalnoNor.Interop.SolidsCircularPatternManagerViewModel((ISolidsCircularPatternManager*)p)),
         ["SolidsManualPatternManager"] = On<ISolidsManualPatternManager>(p => new JalnoNor.Interop.SolidsManualPatternManagerViewModel((ISolidsManualPatternManager*)p)),
         ["SolidsRectangularPatternManager"] = On<ISolidsRectangularPatternManager>(p => new JalnoNor.Interop.SolidsRectangularPatternManagerViewModel((ISolidsRectangularPatternManager*)p)),
         ["SolidsTrimToSurfaceManager"] = On<ISolidsTrimToSurfaceManager>(p => new JalnoNor.Interop.SolidsTrimToSurfaceManagerViewModel((ISolidsTrimToSurfaceManager*)p)),
         ["SolidsSplitManager"] = On<ISolidsSplitManager>(p => new JalnoNor.ViewModels.SolidsSplitManagerViewModel((ISolidsSplitManager*)p)),
         ["SolidsTrimToPlaneManager"] = On<ISolidsTrimToPlaneManager>(p => new JalnoNor.ViewModels.SolidsTrimToPlaneManagerViewModel((ISolidsTrimToPlaneManager*)p)),
         ["SolidsDisassembleManager"] = On<ISolidsDisassembleManager>(p => new JalnoNor.Interop.SolidsDisassembleManagerViewModel((ISolidsDisassembleManager*)p)),
         ["SolidsAddHistoryManager"] = On<ISolidsAddHistoryManager>(p => new JalnoNor.ViewModels.SolidsAddHistoryManagerViewModel((ISolidsAddHistoryManager*)p)),
         ["WireframeModifyAtIntersectionManager"] = On<IWireframeModifyAtIntersectionManager>(p => new JalnoNor.Interop.WireframeModifyAtIntersectionManagerViewModel((IWireframeModifyAtIntersectionManager*)p)),
      };

      /// <summary>
      /// Turns a view model constructor into a Dialog factory. The unmanaged constraint is what
      /// allows T*, and the address crosses into the lambda as nint because a pointer type cannot
      /// be a generic type argument. For example, with ISolidsMoveManager the factory calls
      /// StandInHost.Create&lt;ISolidsMoveManager&gt;() and passes the address as nint. The lambda
      /// then casts it back to ISolidsMoveManager* for SolidsMoveManagerViewModel.
      /// </summary>
      static Func<Dialog> On<T>(Func<nint, object> open) where T : unmanaged => () =>
      {
         // The manager is created first so the view model constructor receives a pointer that
         // already exists.
         T* manager = StandInHost.Create<T>();
         return new Dialog(manager, open((nint)manager));
      };

      /// <summary>
      /// Throws KeyNotFoundException for a name not in Table, which is why Main checks ContainsKey
      /// before calling.
      /// </summary>
      public static Dialog Open(string name) => Table[name]();
   }
}
