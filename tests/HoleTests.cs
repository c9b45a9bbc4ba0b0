/*
 * Runs the hole dialog through distance, library source, text size, threaded colour and OK steps,
 * then checks the three values they set.
 */
using JalnoNor.ViewModels;
using Xunit;

namespace JalnoNor.Tests
{
   public class HoleTests
   {
      [Fact]
      public void TextSizeLibrarySourceColourAndOkReachTheHost() =>
         DialogRun.Check<SolidsHoleManagerViewModel>("SolidsHoleManager",
            new[] { "Distance=4.5", "UserLibrary.Source=Legacy", "DimensionTextSize.AssignValueCommand=Large", "SelectThreadedColorCommand", "OKCommand" },
            vm =>
            {
               // Source is set through the dotted UserLibrary.Source step, which reaches the
               // nested library view model's value.
               Assert.Equal(SolidsHoleLibraryViewModel.LibrarySource.Legacy, vm.UserLibrary.Source.Value);
               Assert.Equal(SolidsHoleManagerViewModel.HoleTextSizeEnum.Large, vm.DimensionTextSize.Value);
               Assert.Equal(4.5, vm.Distance.Value);
            },
            "OnSelectThreadedColorCommand", "OnOKCommand");
   }
}
