/*
 * Turns on chamfering and sets the grow method by the name Fixed before OK. The test checks that
 * the name parsed into the GrowMethod enum and that the flag reached the bindable DoChamfer.
 */
using Xunit;

namespace JalnoNor.Tests
{
   public class PushPullTests
   {
      [Fact]
      public void ChamferGrowMethodAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.ViewModels.SolidsPushPullManagerViewModel>("SolidsPushPullManager",
            new[] { "DoChamfer=true", "SetDefineGrowMethodByCommand=Fixed", "OKNewCommand" },
            vm =>
            {
               Assert.True(vm.DoChamfer.Value);
               Assert.Equal(JalnoNor.ViewModels.SolidsPushPullManagerViewModel.GrowMethod.Fixed, vm.DefineGrowMethodBy);
            },
            "OnOKCommand");
   }
}
