/*
 * Runs the draft, remove-faces, repair and modify-feature dialogs through DialogRun.Check. Each
 * test sets named values and option commands, then compares the host's recorded calls with the
 * expected list. In the remove-faces and modify-feature tests only OnOKCommand is expected, so
 * SetOriginalSolidCommand and SetFeatureOptionCommand must not call the host. Repair small faces
 * closes with OKCommand rather than OKNewCommand and still expects OnOKCommand.
 */
using Xunit;

namespace JalnoNor.Tests
{
   public class DraftRepairTests
   {
      [Fact]
      public void DraftToEdgeAngleReverseAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsDraftToEdgeManagerViewModel>("SolidsDraftToEdgeManager",
            new[] { "Name=Draft 1", "Angle=3.5", "ReverseCommand", "OKNewCommand" },
            vm =>
            {
               // The value keeps its space: Name=Draft 1 is expected to give "Draft 1".
               Assert.Equal("Draft 1", vm.Name.Value);
               Assert.Equal(3.5, vm.Angle.Value);
               // None of the arguments add references, so the collection is expected to be empty
               // before the double Dispose below.
               Assert.Empty(vm.SolidEntityReferences);
               // A second Dispose of the reference collection returns instead of reading its
               // released observer.
               vm.SolidEntityReferences.Dispose();
               vm.SolidEntityReferences.Dispose();
            },
            "OnReverseCommand", "OnOKCommand");

      [Fact]
      public void DraftToExtrudeAngleReferenceFocusAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsDraftToExtrudeManagerViewModel>("SolidsDraftToExtrudeManager",
            new[] { "Name=Draft 2", "Angle=2.25", "ReferenceExtrudeGotFocusCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal("Draft 2", vm.Name.Value);
               Assert.Equal(2.25, vm.Angle.Value);
            },
            "OnReferenceExtrudeGotFocusCommand", "OnOKCommand");

      [Fact]
      public void DraftToFaceReferenceFaceSelectFaceAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsDraftToFaceManagerViewModel>("SolidsDraftToFaceManager",
            new[] { "ReferenceFaceName=Face 7", "Angle=4", "SelectFaceCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal("Face 7", vm.ReferenceFaceName.Value);
               // Angle=4 is compared as 4.0, the double the wrapper holds.
               Assert.Equal(4.0, vm.Angle.Value);
            },
            "OnSelectFaceCommand", "OnOKCommand");

      [Fact]
      public void DraftToPlaneNamedPlaneAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsDraftToPlaneManagerViewModel>("SolidsDraftToPlaneManager",
            new[] { "PlaneName=Top", "MakeAssociative=true", "NamedPlaneCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal("Top", vm.PlaneName.Value);
               // MakeAssociative=true is parsed into a true flag, and NamedPlaneCommand is the
               // only call besides OK that the host is expected to see.
               Assert.True(vm.MakeAssociative.Value);
            },
            "OnNamedPlaneCommand", "OnOKCommand");

      [Fact]
      public void RemoveFacesOriginalSolidOpenEdgesAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsRemoveFacesManagerViewModel>("SolidsRemoveFacesManager",
            new[] { "CreateCurvesOnOpenEdges=true", "SetOriginalSolidCommand=1", "OKNewCommand" },
            vm =>
            {
               Assert.True(vm.CreateCurvesOnOpenEdges.Value);
               // SetOriginalSolidCommand=1 stores 1 in OriginalSolid, which is read directly
               // without .Value; after Dispose the same argument must be refused.
               Assert.Equal(1, vm.OriginalSolid);
            },
            "OnOKCommand");

      [Fact]
      public void RepairSmallFacesToleranceVerifyAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsRepairSmallFacesManagerViewModel>("SolidsRepairSmallFacesManager",
            new[] { "SmallFaces=true", "SmallFacesTolerance=0.05", "VerifySelectionCommand", "OKCommand" },
            vm =>
            {
               Assert.True(vm.SmallFaces.Value);
               Assert.Equal(0.05, vm.SmallFacesTolerance.Value);
            },
            "OnVerifySelectionCommand", "OnOKCommand");

      [Fact]
      public void ModifySolidFeatureOptionAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsModifySolidFeatureManagerViewModel>("SolidsModifySolidFeatureManager",
            new[] { "SetFeatureOptionCommand=2", "OKNewCommand" },
            vm => Assert.Equal(2, vm.FeatureOption),
            "OnOKCommand");
   }
}
