/*
 * Drives the hole-axis and find-holes dialogs by name through DialogRun.Check. Each test passes
 * ordered steps, written as Name=value assignments or bare command names, then asserts the
 * resulting view-model state. The trailing names list the host handlers each test expects the
 * steps to reach.
 */
using Xunit;

namespace JalnoNor.Tests
{
   public class HoleAxisFindHolesTests
   {
      [Fact]
      public void HoleAxisVectorLengthOrientationPointsAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsHoleAxisManagerViewModel>("SolidsHoleAxisManager",
            new[] { "VectorLength=2.5", "OrientationBy.AssignValueCommand=Axis", "SetPointsLocationCommand=2", "SelectAxisCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal(2.5, vm.VectorLength.Value);
               Assert.Equal(JalnoNor.Interop.SolidsHoleAxisManagerViewModel.Orientation.Axis, vm.OrientationBy.Value);
               Assert.Equal(2, vm.PointsLocation);
               // Records the last changed property name. It stays null unless the command below
               // raises PropertyChanged, so the assertion fails if no notification fires.
               string changed = null;
               vm.OrientationBy.PropertyChanged += (sender, e) => changed = e.PropertyName;
               vm.OrientationBy.AssignValueCommand.Execute("Cplane");
               Assert.Equal("Value", changed);
            },
            "OnSelectAxisCommand", "OnOKCommand");

      [Fact]
      public void FindHolesRadiusNestedMethodsPlugsLevelAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.Interop.SolidsFindHolesManagerViewModel>("SolidsFindHolesManager",
            new[] { "MinimumRadius=0.5", "OperationTypeAs.AssignValueCommand=Plugs", "SelectionMethodAs.AssignValueCommand=Faces", "ColorAs.AssignValueCommand=Custom", "SelectPlugsLevelCommand", "OKNewCommand" },
            vm =>
            {
               Assert.Equal(0.5, vm.MinimumRadius.Value);
               // The OperationTypeAs, SelectionMethodAs and ColorAs steps assign enum members by
               // name, so Plugs, Faces and Custom must parse into these enum types.
               Assert.Equal(JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.OperationType.Plugs, vm.OperationTypeAs.Value);
               Assert.Equal(JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.SelectionMethod.Faces, vm.SelectionMethodAs.Value);
               Assert.Equal(JalnoNor.ViewModels.SolidsFindHolesManagerViewModel.ColorMethod.Custom, vm.ColorAs.Value);
            },
            "OnSelectPlugsLevelCommand", "OnOKCommand");
   }
}
