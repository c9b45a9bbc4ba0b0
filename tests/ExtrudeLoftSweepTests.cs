/*
 * Runs the extrude, loft, sweep, from-surfaces, thicken and shell dialogs through DialogRun.Check.
 * Most tests expect only OnOKCommand from the host. Value assignments, Set...Command option
 * arguments and the thicken ReverseCommand therefore change the view model without any recorded
 * host call.
 */
using Xunit;

namespace JalnoNor.Tests
{
   public class ExtrudeLoftSweepTests
   {
      [Fact]
      public void ExtrudeDistanceDistanceMethodAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsExtrudeManagerViewModel>("SolidsExtrudeManager",
            new[] { "Distance=12.5", "SetDistanceMethodCommand=1", "OKNewCommand" },
            vm => { Assert.Equal(12.5, vm.Distance.Value); Assert.Equal(1, vm.DistanceMethod); },
            "OnOKCommand");

      [Fact]
      public void LoftRuledOperationTypeAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsLoftManagerViewModel>("SolidsLoftManager",
            new[] { "Ruled=true", "SetOperationTypeCommand=2", "OKNewCommand" },
            vm => { Assert.True(vm.Ruled.Value); Assert.Equal(2, vm.OperationType); },
            "OnOKCommand");

      [Fact]
      public void SweepTwistAngleSectionToTwistAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsSweepManagerViewModel>("SolidsSweepManager",
            new[] { "TwistAngle=30", "SetSectionToTwistCommand=ProfileToEnd", "OKNewCommand" },
            vm => { Assert.Equal(30.0, vm.TwistAngle.Value); Assert.Equal(2, vm.TwistType.Value); Assert.True(vm.HasTwist); },
            "OnOKCommand");

      [Fact]
      public void SweepClassicAlongChainNameOperationTypeAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsSweepClassicManagerViewModel>("SolidsSweepClassicManager",
            new[] { "AlongChainName=rail", "SetOperationTypeCommand=1", "SelectAlongChainCommand", "OKNewCommand" },
            vm => { Assert.Equal("rail", vm.AlongChainName.Value); Assert.Equal(1, vm.OperationType); },
            "OnSelectAlongChainCommand", "OnOKCommand");

      [Fact]
      public void FromSurfacesEdgeToleranceOriginalSurfaceAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsFromSurfacesManagerViewModel>("SolidsFromSurfacesManager",
            new[] { "EdgeTolerance=0.05", "SetOriginalSurfaceCommand=1", "OKNewCommand" },
            vm => { Assert.Equal(0.05, vm.EdgeTolerance.Value); Assert.Equal(1, vm.OriginalSurface); },
            "OnOKCommand");

      [Fact]
      public void ThickenReverseSwapsDirectionAndThicknessesAndOkReachesTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsThickenManagerViewModel>("SolidsThickenManager",
            new[] { "Direction1Thickness=3", "Direction2Thickness=5", "SetDirectionCommand=1", "ReverseCommand", "OKNewCommand" },
            vm => { Assert.Equal(0, vm.Direction.Value); Assert.Equal(5.0, vm.Direction1Thickness.Value); Assert.Equal(3.0, vm.Direction2Thickness.Value); },
            "OnOKCommand");

      [Fact]
      public void ShellThicknessDirectionAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsShellManagerViewModel>("SolidsShellManager",
            new[] { "Direction1Thickness=1.5", "SetDirectionCommand=2", "ReselectAllCommand", "OKNewCommand" },
            vm => { Assert.Equal(1.5, vm.Direction1Thickness.Value); Assert.Equal(2, vm.Direction.Value); },
            "OnReselectAllCommand", "OnOKCommand");
   }
}
