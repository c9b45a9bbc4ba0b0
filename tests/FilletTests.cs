/*
 * Runs the fillet, fillet-editing and hole dialogs through DialogRun.Check, using dotted argument
 * names to reach nested option objects. After Dispose, Check re-applies every command argument and
 * expects it to fail. The nested AssignValueCommand commands must therefore also be cleared when
 * the top view model is disposed. Plain value arguments such as Radius are not re-applied.
 */
using Xunit;

namespace JalnoNor.Tests
{
   public class FilletTests
   {
      [Fact]
      public void ConstantFilletRadiusOverflowAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.ViewModels.SolidsConstantFilletManagerViewModel>("SolidsConstantFilletManager",
            new[] { "Radius=2.5", "Overflow.AssignValueCommand=1", "ReselectAllCommand", "OKCommand" },
            vm =>
            {
               Assert.Equal(2.5, vm.Radius.Value);
               // AssignValueCommand=1 is expected to store the number as CheckMethod 1, compared
               // by casting rather than by a member name.
               Assert.Equal((JalnoNor.ViewModels.SolidsConstantFilletManagerViewModel.CheckMethod)1, vm.Overflow.Value);
            },
            "OnReselectAllCommand", "OnOKCommand");

      [Fact]
      public void FaceFaceFilletRadiusOperationHoldLineAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsFaceFaceFilletManagerViewModel>("SolidsFaceFaceFilletManager",
            new[] { "Radius=1.5", "SetOperationTypeCommand=2", "SetHoldLineTypeCommand=1", "ReselectAllEdgesCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal(1.5, vm.Radius.Value);
               Assert.Equal(2, vm.OperationType);
               Assert.Equal(1, vm.HoldLineType);
               // No argument adds edges, so EdgesReferences is expected empty even after
               // ReselectAllEdgesCommand has reached the host.
               Assert.Empty(vm.EdgesReferences);
            },
            "OnReselectAllEdgesCommand", "OnOKCommand");

      [Fact]
      public void VariableFilletRadiusFlowTypeAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsVariableFilletManagerViewModel>("SolidsVariableFilletManager",
            new[] { "Radius=0.75", "SetFlowTypeCommand=1", "CycleCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal(0.75, vm.Radius.Value);
               Assert.Equal(1, vm.FlowType);
               Assert.Empty(vm.SolidEntityReferences);
            },
            "OnCycleCommand", "OnOKCommand");

      /// <summary>
      /// Preview=True uses a capital T and is still expected to set Preview.Value.
      /// </summary>
      [Fact]
      public void ModifySolidFilletsRadiusPreviewAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsModifySolidFilletsManagerViewModel>("SolidsModifySolidFilletsManager",
            new[] { "Radius=0.25", "Preview=True", "PreviewCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal(0.25, vm.Radius.Value);
               Assert.True(vm.Preview.Value);
            },
            "OnPreviewCommand", "OnOKCommand");

      [Fact]
      public void RemoveSolidFilletsCapEndsAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsRemoveSolidFilletsManagerViewModel>("SolidsRemoveSolidFilletsManager",
            new[] { "CapEnds=True", "CancelCommand", "OKNewCommand" },
            vm => Assert.True(vm.CapEnds.Value),
            "OnCancelCommand", "OnOKCommand");

      [Fact]
      public void HoleEdgeTreatmentOptionsAreSetThroughTheDialog() =>
         DialogRun.Check<JalnoNor.ViewModels.SolidsHoleManagerViewModel>("SolidsHoleManager",
            new[]
            {
               "EdgeTreatment.TopTreatment.UsingOption.AssignValueCommand=Fillet", "EdgeTreatment.TopTreatment.Fillet.Radius=0.5",
               "EdgeTreatment.BottomTreatment.UsingOption.AssignValueCommand=Chamfer", "EdgeTreatment.BottomTreatment.Chamfer.Angle=45",
               "OKCommand",
            },
            vm =>
            {
               // The option is set by name and checked through ToString, so Fillet here must be
               // the enum member's name.
               Assert.Equal("Fillet", vm.EdgeTreatment.TopTreatment.UsingOption.Value.ToString());
               Assert.Equal(0.5, vm.EdgeTreatment.TopTreatment.Fillet.Radius.Value);
               Assert.Equal("Chamfer", vm.EdgeTreatment.BottomTreatment.UsingOption.Value.ToString());
               // The top and bottom treatments are separate objects, so a fillet radius on top and
               // a chamfer angle on bottom are each expected to keep their own value.
               Assert.Equal(45.0, vm.EdgeTreatment.BottomTreatment.Chamfer.Angle.Value);
            },
            "OnOKCommand");
   }
}
