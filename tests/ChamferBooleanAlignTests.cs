using Xunit;

namespace JalnoNor.Tests
{
   public class ChamferBooleanAlignTests
   {
      /// <summary>
      /// The expected calls show the view model's OKNewCommand arriving at the host as OnOKCommand,
      /// recorded after the switch command in argument order.
      /// </summary>
      [Fact]
      public void ChamferTwoDistancesSwitchAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsChamferTwoDistanceManagerViewModel>("SolidsChamferTwoDistanceManager",
            new[] { "Distance1=0.5", "Distance2=0.25", "SwitchReferenceFaceCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal(0.5, vm.Distance1.Value);
               Assert.Equal(0.25, vm.Distance2.Value);
            },
            "OnSwitchReferenceFaceCommand", "OnOKCommand");

      [Fact]
      public void ChamferOneDistanceMiterReselectAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsChamferOneDistanceManagerViewModel>("SolidsChamferOneDistanceManager",
            new[] { "Distance=0.75", "MiteredCorners=true", "ReselectAllCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal(0.75, vm.Distance.Value);
               Assert.True(vm.MiteredCorners.Value);
            },
            "OnReselectAllCommand", "OnOKCommand");

      [Fact]
      public void ChamferDistanceAngleSwitchAllAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsChamferDistanceAndAngleManagerViewModel>("SolidsChamferDistanceAndAngleManager",
            new[] { "Distance=0.4", "Angle=30", "SwitchAllReferenceFacesCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal(0.4, vm.Distance.Value);
               Assert.Equal(30, vm.Angle.Value);
            },
            "OnSwitchAllReferenceFacesCommand", "OnOKCommand");

      [Fact]
      public void BooleanTargetOperationTypeAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsBooleanManagerViewModel>("SolidsBooleanManager",
            new[] { "TargetBodyName=Body1", "SetOperationTypeCommand=2", "SelectTargetBodyCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal("Body1", vm.TargetBodyName.Value);
               // OperationType is read without .Value, unlike the wrapped TargetBodyName, so the 2
               // given to SetOperationTypeCommand must land there as a plain number.
               Assert.Equal(2, vm.OperationType);
            },
            "OnSelectTargetBodyCommand", "OnOKCommand");

      [Fact]
      public void AlignToFaceBodiesResultAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsAlignToFaceManagerViewModel>("SolidsAlignToFaceManager",
            new[] { "SourceBody.SolidName=Body1", "TargetBody.AlignmentEdgeName=Edge7", "EnumCreateResultByCommand=Copy", "SelectGeometryCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal("Body1", vm.SourceBody.SolidName.Value);
               Assert.Equal("Edge7", vm.TargetBody.AlignmentEdgeName.Value);
               // EnumCreateResultByCommand=Copy names the enum member by its text and is expected
               // to set CreateResultBy to ResultMethod.Copy, while the dotted names walk into the
               // nested SourceBody and TargetBody objects.
               Assert.Equal(JalnoNor.Interop.SolidsAlignToFaceManagerViewModel.ResultMethod.Copy, vm.CreateResultBy);
            },
            "OnSelectGeometryCommand", "OnOKCommand");

      [Fact]
      public void AlignToPlaneNameMethodOriginAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsAlignToPlaneManagerViewModel>("SolidsAlignToPlaneManager",
            new[] { "WCSName=Front", "EnumDefineAlignToPlaneByCommand=TransformToPlane", "EnumRectangularOriginCommand=TopCenter", "ReselectEdgeCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal("Front", vm.WCSName.Value);
               // Each Enum...Command=Name argument sets the property named between the prefix and
               // the suffix, here DefineAlignToPlaneBy and RectangularOrigin.
               Assert.Equal(JalnoNor.Interop.SolidsAlignToPlaneManagerViewModel.AlignToPlaneMode.TransformToPlane, vm.DefineAlignToPlaneBy);
               Assert.Equal(JalnoNor.Interop.SolidsAlignToPlaneManagerViewModel.RectangularOriginType.TopCenter, vm.RectangularOrigin);
            },
            "OnReselectEdgeCommand", "OnOKCommand");

      [Fact]
      public void SolidPositionVectorResultCollisionAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsSolidPositionManagerViewModel>("SolidsSolidPositionManager",
            new[] { "SelectionVector=X+", "EnumCreateResultByCommand=Copy", "SelectCollisionCommand", "OKNewCommand" },
            vm =>
            {
               // SelectionVector keeps the text X+ exactly as given.
               Assert.Equal("X+", vm.SelectionVector.Value);
               Assert.Equal(JalnoNor.Interop.SolidsSolidPositionManagerViewModel.ResultMethod.Copy, vm.CreateResultBy);
            },
            "OnSelectCollisionCommand", "OnOKCommand");
   }
}
