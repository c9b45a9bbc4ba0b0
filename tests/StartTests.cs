using System;
using System.IO;
using JalnoNor.Example;
using Xunit;

namespace JalnoNor.Tests
{
   public class StartTests
   {
      [Fact]
      public void UnknownDialogExitsWithTwo()
      {
         var output = new StringWriter();
         Console.SetOut(output);
         Assert.Equal(2, Program.Main(new[] { "NoSuchManager" }));
         Assert.Contains("Unknown dialog", output.ToString());
      }
   }
}
