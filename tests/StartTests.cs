/*
 * Calls Program.Main with bad arguments and checks that each call returns exit code 2 and prints
 * its reason, captured by redirecting Console output.
 */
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
         // Console.SetOut must precede Main so that its message lands in the writer the assertion
         // reads.
         Console.SetOut(output);
         Assert.Equal(2, Program.Main(new[] { "NoSuchManager" }));
         Assert.Contains("Unknown dialog", output.ToString());
      }

      [Fact]
      public void UnknownValueOrCommandExitsWithTwo()
      {
         var output = new StringWriter();
         Console.SetOut(output);
         Assert.Equal(2, Program.Main(new[] { "SolidsChangeFaceColorManager", "NoSuchValue=1" }));
         Assert.Contains("Unknown value or command 'NoSuchValue'", output.ToString());
      }

      [Fact]
      public void RefusedCommandArgumentExitsWithTwo()
      {
         var output = new StringWriter();
         Console.SetOut(output);
         // Sideways is not a member of the align-by enum, so the message ends with the text of the
         // enum parse failure.
         Assert.Equal(2, Program.Main(new[] { "SolidsAlignToFaceManager", "EnumAlignBodiesByCommand=Sideways" }));
         Assert.Contains("Cannot apply 'EnumAlignBodiesByCommand=Sideways': Requested value 'Sideways' was not found.", output.ToString());
      }
   }
}
