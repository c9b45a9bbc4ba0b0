using Xunit;

namespace JalnoNor.Tests
{
   public class HoleAxisFindHolesTests
   {
      [Fact]
      public void HoleAxisVectorLengthOrientationPointsAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsHoleAxisManagerViewModel>("SolidsHoleAxisManager",
            new[] { "VectorLength=2.5", "OrientationBy.AssignValueCommand=Axis", "SetPointsLocationCommand=2", "SelectAxisCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal(2.5, vm.VectorLength.Value);
               Assert.Equal(JalnoNor.Interop.SolidsHoleAxisManagerViewModel.Orientation.Axis, vm.OrientationBy.Value);
               Assert.Equal(2, vm.PointsLocation);
            },
            "OnSelectAxisCommand", "OnOKCommand");
   }
}
