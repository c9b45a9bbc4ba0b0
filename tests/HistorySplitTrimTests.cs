/*
 * Three dialog tests, each giving DialogRun.Check a dialog name, the text arguments to apply in
 * order, a view-model check and the exact host calls expected. Because Check compares the whole
 * recorded list, arguments that only set values must record no host call.
 */
using Xunit;

namespace JalnoNor.Tests
{
   public class HistorySplitTrimTests
   {
      /// <summary>
      /// The assign-command argument sets the editor through its command, so the text
      /// "ExtrudedHoles" must parse to that enum member.
      /// </summary>
      [Fact]
      public void AddHistoryRadiusFindMethodAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.ViewModels.SolidsAddHistoryManagerViewModel>("SolidsAddHistoryManager",
            new[] { "MaximumRadius=12.5", "FeaturesFindAs.AssignValueCommand=ExtrudedHoles", "OKNewCommand" },
            vm =>
            {
               Assert.Equal(12.5, vm.MaximumRadius.Value);
               Assert.Equal(JalnoNor.ViewModels.SolidsAddHistoryManagerViewModel.FeaturesFindMethod.ExtrudedHoles, vm.FeaturesFindAs.Value);
               // The later copy's editors assign from text as well.
               var operationType = new JalnoNor.Interop.SolidsAddHistoryManagerViewModel.EditableOperationTypeViewModel();
               // These editors are built directly, outside any opened dialog, so they add nothing
               // to the host's record.
               operationType.AssignValueCommand.Execute("RemoveFeatures");
               Assert.Equal(JalnoNor.Interop.SolidsAddHistoryManagerViewModel.OperationType.RemoveFeatures, operationType.Value);
               var findMethod = new JalnoNor.Interop.SolidsAddHistoryManagerViewModel.EditableFeaturesFindMethodViewModel();
               findMethod.AssignValueCommand.Execute("ExtrudedHoles");
               Assert.Equal(JalnoNor.Interop.SolidsAddHistoryManagerViewModel.FeaturesFindMethod.ExtrudedHoles, findMethod.Value);
            },
            "OnOKCommand");

      /// <summary>
      /// Host calls follow argument order: SelectPositionCommand's call comes before OKNewCommand's
      /// OnOKCommand.
      /// </summary>
      [Fact]
      public void SplitPositionFlowlineAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.ViewModels.SolidsSplitManagerViewModel>("SolidsSplitManager",
            new[] { "Position=10,20", "FlowlineMethodAs=Both", "SelectPositionCommand", "OKNewCommand" },
            vm =>
            {
               // Position keeps the argument text "10,20" as one string rather than splitting it
               // into coordinates.
               Assert.Equal("10,20", vm.Position.Value);
               Assert.Equal(JalnoNor.ViewModels.SolidsSplitManagerViewModel.FlowlineMethod.Both, vm.FlowlineMethodAs.Value);
            },
            "OnSelectPositionCommand", "OnOKCommand");

      [Fact]
      public void TrimToPlaneNameSelectMethodAndOkReachTheHost() =>
         DialogRun.Check<JalnoNor.ViewModels.SolidsTrimToPlaneManagerViewModel>("SolidsTrimToPlaneManager",
            new[] { "PlaneName=Top", "EnumDefineSelectMethodAsCommand=NamedPlane", "OKNewCommand" },
            vm =>
            {
               Assert.Equal("Top", vm.PlaneName.Value);
               // DefineSelectMethodAs is compared directly, not through a Value member as
               // PlaneName is.
               Assert.Equal(JalnoNor.ViewModels.SolidsTrimToPlaneManagerViewModel.SelectMethod.NamedPlane, vm.DefineSelectMethodAs);
            },
            "OnOKCommand");
   }
}
