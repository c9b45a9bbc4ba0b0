/*
 * Sets the move dialog's fillet flag and grow method 2 before OK; GrowMethod is a plain integer,
 * unlike the bindable fillet value.
 */
using Xunit;

namespace JalnoNor.Tests
{
   public class MoveTests
   {
      [Fact]
      public void FilletRadiusGrowMethodAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.ViewModels.SolidsMoveManagerViewModel>("SolidsMoveManager",
            new[] { "MaintainFilletRadius=true", "SetGrowMethodCommand=2", "OKCommand" },
            vm => { Assert.True(vm.MaintainFilletRadius.Value); Assert.Equal(2, vm.GrowMethod); },
            "OnOKCommand");
   }
}
