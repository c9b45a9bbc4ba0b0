using JalnoNor.ViewModels;
using Xunit;

namespace JalnoNor.Tests
{
   public class HoleTests
   {
      [Fact]
      public void TextSizeLibrarySourceColourAndOkReachTheHost() =>
         DialogRun.Check<SolidsHoleManagerViewModel>("SolidsHoleManager",
            new[] { "UserLibrary.Source=Legacy", "DimensionTextSize.AssignValueCommand=Large", "SelectThreadedColorCommand", "OKCommand" },
            vm =>
            {
               Assert.Equal(SolidsHoleLibraryViewModel.LibrarySource.Legacy, vm.UserLibrary.Source.Value);
               Assert.Equal(SolidsHoleManagerViewModel.HoleTextSizeEnum.Large, vm.DimensionTextSize.Value);
            },
            "OnSelectThreadedColorCommand", "OnOKCommand");
   }
}
