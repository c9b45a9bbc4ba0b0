using System;
using JalnoNor.Example;
using Xunit;

namespace JalnoNor.Tests
{
   /// <summary>
   /// Opens a dialog through the start program's table on the stand-in host, applies the
   /// arguments as the start program does, checks the view model, the host's recorded calls, and
   /// that disposing clears the dialog's commands.
   /// </summary>
   public static class DialogRun
   {
      public static void Check<T>(string dialog, string[] args, Action<T> check, params string[] hostCalls)
      {
         using Dialog opened = Dialogs.Open(dialog);
         T viewModel = (T)opened.ViewModel;
         foreach (string arg in args)
            Assert.True(Program.Apply(viewModel, arg), arg);
         check(viewModel);
         Assert.Equal(hostCalls, opened.HostCalls);
         ((IDisposable)viewModel).Dispose();
         foreach (string arg in args)
            if (arg.EndsWith("Command") || arg.Contains("Command="))
               Assert.False(Program.Apply(viewModel, arg), "after Dispose: " + arg);
      }
   }

   public class ChangeFaceColorTests
   {
      [Fact]
      public void OperationTypeColourAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.ViewModels.SolidsChangeFaceColorManagerViewModel>("SolidsChangeFaceColorManager",
            new[] { "SetOperationTypeCommand=2", "SelectColorCommand", "OKNewCommand" },
            vm => Assert.Equal(2, vm.OperationType),
            "OnSelectColorCommand", "OnOKCommand");
   }
}
