using Xunit;

namespace JalnoNor.Tests
{
   public class ChamferBooleanAlignTests
   {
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
   }
}
