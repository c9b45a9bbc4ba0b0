/*
 * Runs the rectangular, circular and manual pattern, trim-to-surface, disassemble and wireframe
 * intersection dialogs through DialogRun.Check. Each test sets a value, picks an option through a
 * Set or Enum command, optionally fires a selection command, then presses OK. It then asserts both
 * the typed value and the option. Only selection commands and OK appear among the expected host
 * handlers, so value and option steps are checked on the view model alone.
 */
using Xunit;

namespace JalnoNor.Tests
{
   public class PatternTrimWireframeTests
   {
      [Fact]
      public void RectangularPatternInstancesPatternTypeAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsRectangularPatternManagerViewModel>("SolidsRectangularPatternManager",
            new[] { "DirectionOneInstances=4", "SetPatternTypeCommand=1", "OKNewCommand" },
            vm =>
            {
               Assert.Equal(4, vm.DirectionOneInstances.Value);
               // SetPatternTypeCommand=1 lands in OperationType as an integer, so the argument
               // text is parsed to a number.
               Assert.Equal(1, vm.OperationType);
            },
            "OnOKCommand");

      [Fact]
      public void CircularPatternInstancesDistributionCentreAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsCircularPatternManagerViewModel>("SolidsCircularPatternManager",
            new[] { "Instances=6", "SetDistributionCommand=2", "SetCenterPointCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal(6, vm.Instances.Value);
               // The centre point is requested through SetCenterPointCommand, which takes no
               // argument and so carries no value to assert; only its handler is expected.
               Assert.Equal(2, vm.Distribution);
            },
            "OnSetCenterPointCommand", "OnOKCommand");

      [Fact]
      public void ManualPatternTargetBodyPatternTypeInstanceAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsManualPatternManagerViewModel>("SolidsManualPatternManager",
            new[] { "TargetBodyName=Body1", "SetPatternTypeCommand=2", "AddInstanceCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal("Body1", vm.TargetBodyName.Value);
               Assert.Equal(2, vm.OperationType);
            },
            "OnAddInstanceCommand", "OnOKCommand");

      [Fact]
      public void TrimToSurfaceNameOptionSurfaceAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsTrimToSurfaceManagerViewModel>("SolidsTrimToSurfaceManager",
            new[] { "SurfaceName=Surf1", "SetTrimmedSurfaceOptionCommand=2", "SelectSurfaceCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal("Surf1", vm.SurfaceName.Value);
               // Unlike the other Set commands here, the trimmed-surface option lands in a
               // bindable property and is read through Value.
               Assert.Equal(2, vm.TrimmedSurfaceOption.Value);
            },
            "OnSelectSurfaceCommand", "OnOKCommand");

      [Fact]
      public void DisassembleSpacingPlacementPlaneAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsDisassembleManagerViewModel>("SolidsDisassembleManager",
            new[] { "Spacing=2.5", "EnumPlacementByCommand=Manual", "SelectPlaneCommand", "OKCommand" },
            vm =>
            {
               Assert.Equal(2.5, vm.Spacing.Value);
               // EnumPlacementByCommand takes an enum member name, and PlacementBy holds the
               // parsed enum directly rather than a bindable wrapper.
               Assert.Equal(JalnoNor.Interop.SolidsDisassembleManagerViewModel.PlacementStrategy.Manual, vm.PlacementBy);
            },
            "OnSelectPlaneCommand", "OnOKCommand");

      [Fact]
      public void WireframeTrimPointsModifyByEntityAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.WireframeModifyAtIntersectionManagerViewModel>("WireframeModifyAtIntersectionManager",
            new[] { "CreatePointsAtTrim=true", "SetModifyByCommand=Break", "AddEntityCommand", "OKNewCommand" },
            vm =>
            {
               Assert.True(vm.CreatePointsAtTrim.Value);
               // Break is parsed into the ModifyAction enum nested in this view model.
               Assert.Equal(JalnoNor.Interop.WireframeModifyAtIntersectionManagerViewModel.ModifyAction.Break, vm.ModifyBy);
            },
            "OnAddEntityCommand", "OnOKCommand");
   }
}
