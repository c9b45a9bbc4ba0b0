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
               Assert.Equal(1, vm.OperationType);
            },
            "OnOKCommand");
   }
}
