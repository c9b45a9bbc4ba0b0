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
               Assert.Equal((JalnoNor.ViewModels.SolidsConstantFilletManagerViewModel.CheckMethod)1, vm.Overflow.Value);
            },
            "OnReselectAllCommand", "OnOKCommand");
   }
}
