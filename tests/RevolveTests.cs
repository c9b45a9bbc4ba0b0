/*
 * Sets a 270 end angle and thin-wall direction 2 before OK; the text 270 is read into the double
 * EndAngle value.
 */
using Xunit;

namespace JalnoNor.Tests
{
   public class RevolveTests
   {
      [Fact]
      public void EndAngleThinWallDirectionAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.ViewModels.SolidsRevolveManagerViewModel>("SolidsRevolveManager",
            new[] { "EndAngle=270", "SetThinWallDirectionCommand=2", "OKNewCommand" },
            vm => { Assert.Equal(270.0, vm.EndAngle.Value); Assert.Equal(2, vm.ThinWallDirection); },
            "OnOKCommand");
   }
}
