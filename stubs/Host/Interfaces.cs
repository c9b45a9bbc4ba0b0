// Stand-ins for the CAD host's native interfaces: each records the members the plug-in calls
// on it (see StandInHost). Only the members the plug-in calls are declared.

public unsafe struct ICopyData
{
   internal nint Self;
}

public unsafe struct IEdgeTreatment
{
   internal nint Self;
}

public unsafe struct IEdgeTreatmentOptions
{
   public struct IEditableOptionMethod
   {
      internal nint Self;
   }

   internal nint Self;
}

public unsafe struct IEdgeTreatmentOptionsTop
{
   internal nint Self;
}

public unsafe struct IEditableInt
{
   internal nint Self;
}

public unsafe struct IFilletEdgeTreatmentOption
{
   internal nint Self;
}

public unsafe struct IObservableModelProxy
{
   internal nint Self;
}

public unsafe struct IRotatedSolidDialog
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));
}

public unsafe struct ISolidEntityReference
{
   internal nint Self;
}

public unsafe struct ISolidEntityReferenceCollection
{
   internal nint Self;
}

public unsafe struct ISolidInstanceReference
{
   internal nint Self;
}

public unsafe struct ISolidInstanceReferenceCollection
{
   internal nint Self;
}

public unsafe struct ISolidsAddHistoryManager
{
   public struct IEditableOperationType
   {
      internal nint Self;
   }

   public struct IEditableFeaturesFindMethod
   {
      internal nint Self;
   }

   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnRemoveSelectionCommand() => StandInHost.Call(Self, nameof(OnRemoveSelectionCommand));

   public void OnSelectionCommand() => StandInHost.Call(Self, nameof(OnSelectionCommand));

   public void OnReselectSelectionCommand() => StandInHost.Call(Self, nameof(OnReselectSelectionCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));
}

public unsafe struct ISolidsAlignToFaceManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnSelectGeometryCommand() => StandInHost.Call(Self, nameof(OnSelectGeometryCommand));

   public void OnReselectGeometryCommand() => StandInHost.Call(Self, nameof(OnReselectGeometryCommand));

   public void OnRemoveGeometryCommand() => StandInHost.Call(Self, nameof(OnRemoveGeometryCommand));

   public void OnGeometryGotFocusCommand() => StandInHost.Call(Self, nameof(OnGeometryGotFocusCommand));

   public void OnGeometryLostFocusCommand() => StandInHost.Call(Self, nameof(OnGeometryLostFocusCommand));
}

public unsafe struct ISolidsAlignToFaceSolidParameters
{
   internal nint Self;
}

public unsafe struct ISolidsAlignToPlaneManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnSelectDestinationPlaneCommand() => StandInHost.Call(Self, nameof(OnSelectDestinationPlaneCommand));

   public void OnReselectTopFaceCommand() => StandInHost.Call(Self, nameof(OnReselectTopFaceCommand));

   public void OnReselectEdgeCommand() => StandInHost.Call(Self, nameof(OnReselectEdgeCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnSelectGeometryCommand() => StandInHost.Call(Self, nameof(OnSelectGeometryCommand));

   public void OnReselectGeometryCommand() => StandInHost.Call(Self, nameof(OnReselectGeometryCommand));

   public void OnRemoveGeometryCommand() => StandInHost.Call(Self, nameof(OnRemoveGeometryCommand));

   public void OnGeometryGotFocusCommand() => StandInHost.Call(Self, nameof(OnGeometryGotFocusCommand));

   public void OnGeometryLostFocusCommand() => StandInHost.Call(Self, nameof(OnGeometryLostFocusCommand));
}

public unsafe struct ISolidsBooleanManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnSelectTargetBodyCommand() => StandInHost.Call(Self, nameof(OnSelectTargetBodyCommand));

   public void OnRemoveToolBodyCommand() => StandInHost.Call(Self, nameof(OnRemoveToolBodyCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));

   public void OnTargetBodyNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameGotFocusCommand));

   public void OnTargetBodyNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameLostFocusCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));
}

public unsafe struct ISolidsChamferDistanceAndAngleManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnRemoveSolidEntityCommand() => StandInHost.Call(Self, nameof(OnRemoveSolidEntityCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));

   public void OnSwitchReferenceFaceCommand() => StandInHost.Call(Self, nameof(OnSwitchReferenceFaceCommand));

   public void OnSwitchAllReferenceFacesCommand() => StandInHost.Call(Self, nameof(OnSwitchAllReferenceFacesCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));
}

public unsafe struct ISolidsChamferOneDistanceManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnRemoveSolidEntityCommand() => StandInHost.Call(Self, nameof(OnRemoveSolidEntityCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));
}

public unsafe struct ISolidsChamferTwoDistanceManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnRemoveSolidEntityCommand() => StandInHost.Call(Self, nameof(OnRemoveSolidEntityCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));

   public void OnSwitchReferenceFaceCommand() => StandInHost.Call(Self, nameof(OnSwitchReferenceFaceCommand));

   public void OnSwitchAllReferenceFacesCommand() => StandInHost.Call(Self, nameof(OnSwitchAllReferenceFacesCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));
}

public unsafe struct ISolidsChangeFaceColorManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnSelectColorCommand() => StandInHost.Call(Self, nameof(OnSelectColorCommand));
}

public unsafe struct ISolidsCircularPatternManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnSelectSolidBodyCommand() => StandInHost.Call(Self, nameof(OnSelectSolidBodyCommand));

   public void OnTargetBodyNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameGotFocusCommand));

   public void OnTargetBodyNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameLostFocusCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnMakeSelectionCommand() => StandInHost.Call(Self, nameof(OnMakeSelectionCommand));

   public void OnDeleteEntityCommand() => StandInHost.Call(Self, nameof(OnDeleteEntityCommand));

   public void OnSetCenterPointCommand() => StandInHost.Call(Self, nameof(OnSetCenterPointCommand));

   public void OnRemoveInstanceCommand() => StandInHost.Call(Self, nameof(OnRemoveInstanceCommand));

   public void OnResetInstanceCommand() => StandInHost.Call(Self, nameof(OnResetInstanceCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));

   public void OnResultListGotFocusCommand() => StandInHost.Call(Self, nameof(OnResultListGotFocusCommand));

   public void OnResultListLostFocusCommand() => StandInHost.Call(Self, nameof(OnResultListLostFocusCommand));
}

public unsafe struct ISolidsConstantFilletManager
{
   public struct IEditableCheckMethod
   {
      internal nint Self;
   }

   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));
}

public unsafe struct ISolidsDisassembleManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnApplyCommand() => StandInHost.Call(Self, nameof(OnApplyCommand));

   public void OnSelectPlaneCommand() => StandInHost.Call(Self, nameof(OnSelectPlaneCommand));

   public void OnSelectStartPointCommand() => StandInHost.Call(Self, nameof(OnSelectStartPointCommand));

   public void OnSelectBaseLevelCommand() => StandInHost.Call(Self, nameof(OnSelectBaseLevelCommand));

   public void OnFaceColorSampleCommand() => StandInHost.Call(Self, nameof(OnFaceColorSampleCommand));

   public void OnFaceColorDialogCommand() => StandInHost.Call(Self, nameof(OnFaceColorDialogCommand));
}

public unsafe struct ISolidsDraftToEdgeManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnRemoveSolidEntityCommand() => StandInHost.Call(Self, nameof(OnRemoveSolidEntityCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));

   public void OnReverseCommand() => StandInHost.Call(Self, nameof(OnReverseCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));
}

public unsafe struct ISolidsDraftToExtrudeManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnRemoveSolidEntityCommand() => StandInHost.Call(Self, nameof(OnRemoveSolidEntityCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));

   public void OnReverseCommand() => StandInHost.Call(Self, nameof(OnReverseCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));

   public void OnReferenceExtrudeGotFocusCommand() => StandInHost.Call(Self, nameof(OnReferenceExtrudeGotFocusCommand));

   public void OnReferenceExtrudeLostFocusCommand() => StandInHost.Call(Self, nameof(OnReferenceExtrudeLostFocusCommand));
}

public unsafe struct ISolidsDraftToFaceManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnRemoveSolidEntityCommand() => StandInHost.Call(Self, nameof(OnRemoveSolidEntityCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));

   public void OnReverseCommand() => StandInHost.Call(Self, nameof(OnReverseCommand));

   public void OnSelectFaceCommand() => StandInHost.Call(Self, nameof(OnSelectFaceCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));

   public void OnReferenceFaceGotFocusCommand() => StandInHost.Call(Self, nameof(OnReferenceFaceGotFocusCommand));

   public void OnReferenceFaceLostFocusCommand() => StandInHost.Call(Self, nameof(OnReferenceFaceLostFocusCommand));
}

public unsafe struct ISolidsDraftToPlaneManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnRemoveSolidEntityCommand() => StandInHost.Call(Self, nameof(OnRemoveSolidEntityCommand));

   public void OnReverseAllSolidEntitiesCommand() => StandInHost.Call(Self, nameof(OnReverseAllSolidEntitiesCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));

   public void OnPlaneByLineCommand() => StandInHost.Call(Self, nameof(OnPlaneByLineCommand));

   public void OnPlaneByEntitiesCommand() => StandInHost.Call(Self, nameof(OnPlaneByEntitiesCommand));

   public void OnNamedPlaneCommand() => StandInHost.Call(Self, nameof(OnNamedPlaneCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));

   public void OnPlaneNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnPlaneNameGotFocusCommand));

   public void OnPlaneNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnPlaneNameLostFocusCommand));
}

public unsafe struct ISolidsExtrudeManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnSelectSolidBodyCommand() => StandInHost.Call(Self, nameof(OnSelectSolidBodyCommand));

   public void OnDeleteChainCommand() => StandInHost.Call(Self, nameof(OnDeleteChainCommand));

   public void OnReverseChainCommand() => StandInHost.Call(Self, nameof(OnReverseChainCommand));

   public void OnAddChainsCommand() => StandInHost.Call(Self, nameof(OnAddChainsCommand));

   public void OnRechainAllCommand() => StandInHost.Call(Self, nameof(OnRechainAllCommand));

   public void OnReverseAllCommand() => StandInHost.Call(Self, nameof(OnReverseAllCommand));

   public void OnSelectDistanceCommand() => StandInHost.Call(Self, nameof(OnSelectDistanceCommand));

   public void OnDeleteSolidEntityCommand() => StandInHost.Call(Self, nameof(OnDeleteSolidEntityCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));

   public void OnTargetBodyNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameGotFocusCommand));

   public void OnTargetBodyNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameLostFocusCommand));

   public void OnTrimToFacesListGotFocusCommand() => StandInHost.Call(Self, nameof(OnTrimToFacesListGotFocusCommand));

   public void OnTrimToFacesListLostFocusCommand() => StandInHost.Call(Self, nameof(OnTrimToFacesListLostFocusCommand));

   public void OnSetNormalToChainCommand() => StandInHost.Call(Self, nameof(OnSetNormalToChainCommand));

   public void OnSetCPlanePlusCommand() => StandInHost.Call(Self, nameof(OnSetCPlanePlusCommand));

   public void OnSelectVectorCommand() => StandInHost.Call(Self, nameof(OnSelectVectorCommand));
}

public unsafe struct ISolidsFaceFaceFilletManager
{
   internal nint Self;

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnRemoveSelection1Command() => StandInHost.Call(Self, nameof(OnRemoveSelection1Command));

   public void OnAddSelection1Command() => StandInHost.Call(Self, nameof(OnAddSelection1Command));

   public void OnReselectAllSelection1Command() => StandInHost.Call(Self, nameof(OnReselectAllSelection1Command));

   public void OnSelection1ListGotFocusCommand() => StandInHost.Call(Self, nameof(OnSelection1ListGotFocusCommand));

   public void OnSelection1ListLostFocusCommand() => StandInHost.Call(Self, nameof(OnSelection1ListLostFocusCommand));

   public void OnRemoveSelection2Command() => StandInHost.Call(Self, nameof(OnRemoveSelection2Command));

   public void OnAddSelection2Command() => StandInHost.Call(Self, nameof(OnAddSelection2Command));

   public void OnReselectAllSelection2Command() => StandInHost.Call(Self, nameof(OnReselectAllSelection2Command));

   public void OnSelection2ListGotFocusCommand() => StandInHost.Call(Self, nameof(OnSelection2ListGotFocusCommand));

   public void OnSelection2ListLostFocusCommand() => StandInHost.Call(Self, nameof(OnSelection2ListLostFocusCommand));

   public void OnRemoveEdgesCommand() => StandInHost.Call(Self, nameof(OnRemoveEdgesCommand));

   public void OnAddEdgesCommand() => StandInHost.Call(Self, nameof(OnAddEdgesCommand));

   public void OnReselectAllEdgesCommand() => StandInHost.Call(Self, nameof(OnReselectAllEdgesCommand));

   public void OnEdgesListGotFocusCommand() => StandInHost.Call(Self, nameof(OnEdgesListGotFocusCommand));

   public void OnEdgesListLostFocusCommand() => StandInHost.Call(Self, nameof(OnEdgesListLostFocusCommand));

   public void OnHelpPointCommand() => StandInHost.Call(Self, nameof(OnHelpPointCommand));
}

public unsafe struct ISolidsFindHolesManager
{
   public struct IEditableSelectionMethod
   {
      internal nint Self;
   }

   public struct IEditableOperationType
   {
      internal nint Self;
   }

   public struct IEditableColorMethod
   {
      internal nint Self;
   }

   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnRemoveEntitiesCommand() => StandInHost.Call(Self, nameof(OnRemoveEntitiesCommand));

   public void OnSelectEntitiesCommand() => StandInHost.Call(Self, nameof(OnSelectEntitiesCommand));

   public void OnReselectEntitiesCommand() => StandInHost.Call(Self, nameof(OnReselectEntitiesCommand));

   public void OnSelectAssociativePointsLevelCommand() => StandInHost.Call(Self, nameof(OnSelectAssociativePointsLevelCommand));

   public void OnSelectPlugsLevelCommand() => StandInHost.Call(Self, nameof(OnSelectPlugsLevelCommand));

   public void OnSelectColorCommand() => StandInHost.Call(Self, nameof(OnSelectColorCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));
}

public unsafe struct ISolidsFindHolesManagerProxy
{
   internal nint Self;
}

public unsafe struct ISolidsFromSurfacesManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnRemoveEntityCommand() => StandInHost.Call(Self, nameof(OnRemoveEntityCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));

   public void OnSelectColorCommand() => StandInHost.Call(Self, nameof(OnSelectColorCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));
}

public unsafe struct ISolidsHoleAxisManager
{
   public struct IEditableOrientation
   {
      internal nint Self;
   }

   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnSelectAllHolesCommand() => StandInHost.Call(Self, nameof(OnSelectAllHolesCommand));

   public void OnSelectColorCommand() => StandInHost.Call(Self, nameof(OnSelectColorCommand));

   public void OnSelectLevelCommand() => StandInHost.Call(Self, nameof(OnSelectLevelCommand));

   public void OnSelectAxisCommand() => StandInHost.Call(Self, nameof(OnSelectAxisCommand));
}

public unsafe struct ISolidsHoleCounterboreStyle
{
   internal nint Self;
}

public unsafe struct ISolidsHoleCounterdrillStyle
{
   internal nint Self;
}

public unsafe struct ISolidsHoleCountersinkStyle
{
   internal nint Self;
}

public unsafe struct ISolidsHoleCustomSegment
{
   public struct IEditableSegmentStyleEnum
   {
      internal nint Self;
   }

   public struct IEditableFilletTypeEnum
   {
      internal nint Self;
   }

   internal nint Self;
}

public unsafe struct ISolidsHoleCustomSegmentCollection
{
   internal nint Self;
}

public unsafe struct ISolidsHoleCustomStyle
{
   public struct IEditableSegmentStyleEnum
   {
      internal nint Self;
   }

   internal nint Self;
}

public unsafe struct ISolidsHoleFit
{
   public struct IEditableFitEnum
   {
      internal nint Self;
   }

   internal nint Self;
}

public unsafe struct ISolidsHoleFitCollection
{
   internal nint Self;
}

public unsafe struct ISolidsHoleLibrary
{
   public struct IEditableLibrarySource
   {
      internal nint Self;
   }

   internal nint Self;
}

public unsafe struct ISolidsHoleLibraryCollection
{
   internal nint Self;
}

public unsafe struct ISolidsHoleLibrarySubType
{
   public struct IEditableSubTypeEnum
   {
      internal nint Self;
   }

   internal nint Self;
}

public unsafe struct ISolidsHoleLibrarySubTypeCollection
{
   internal nint Self;
}

public unsafe struct ISolidsHoleManager
{
   public struct IEditableHoleTextSizeEnum
   {
      internal nint Self;
   }

   public struct IEditableHoleSelectionModeEnum
   {
      internal nint Self;
   }

   public struct IEditableDirectionMethod
   {
      internal nint Self;
   }

   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnTargetSelectionCommand() => StandInHost.Call(Self, nameof(OnTargetSelectionCommand));

   public void OnAddLibraryCommand() => StandInHost.Call(Self, nameof(OnAddLibraryCommand));

   public void OnAddPresetCommand() => StandInHost.Call(Self, nameof(OnAddPresetCommand));

   public void OnSelectColorCommand() => StandInHost.Call(Self, nameof(OnSelectColorCommand));

   public void OnSelectThreadedColorCommand() => StandInHost.Call(Self, nameof(OnSelectThreadedColorCommand));
}

public unsafe struct ISolidsHoleOperation
{
   public struct IEditableSubTypeEnum
   {
      internal nint Self;
   }

   public struct IEditableDepthToEnum
   {
      internal nint Self;
   }

   public struct IEditableDepthMethod
   {
      internal nint Self;
   }

   internal nint Self;
}

public unsafe struct ISolidsHoleOperationCollection
{
   internal nint Self;
}

public unsafe struct ISolidsHolePreset
{
   internal nint Self;
}

public unsafe struct ISolidsHolePresetCollection
{
   internal nint Self;
}

public unsafe struct ISolidsHoleSimpleStyle
{
   internal nint Self;
}

public unsafe struct ISolidsHoleStyleCollection
{
   internal nint Self;
}

public unsafe struct ISolidsHoleTaperStyle
{
   public struct IEditableSetByEnum
   {
      internal nint Self;
   }

   internal nint Self;
}

public unsafe struct ISolidsHoleThreadedStyle
{
   public struct IEditableThreadDirectionEnum
   {
      internal nint Self;
   }

   public struct IEditableDisplayedDiameterEnum
   {
      internal nint Self;
   }

   internal nint Self;
}

public unsafe struct ISolidsLoftManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnSelectTargetBodyCommand() => StandInHost.Call(Self, nameof(OnSelectTargetBodyCommand));

   public void OnRemoveChainCommand() => StandInHost.Call(Self, nameof(OnRemoveChainCommand));

   public void OnAddChainsCommand() => StandInHost.Call(Self, nameof(OnAddChainsCommand));

   public void OnRechainAllCommand() => StandInHost.Call(Self, nameof(OnRechainAllCommand));

   public void OnTargetBodyNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameGotFocusCommand));

   public void OnTargetBodyNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameLostFocusCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));
}

public unsafe struct ISolidsManualPatternManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnSelectSolidBodyCommand() => StandInHost.Call(Self, nameof(OnSelectSolidBodyCommand));

   public void OnTargetBodyNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameGotFocusCommand));

   public void OnTargetBodyNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameLostFocusCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnMakeSelectionCommand() => StandInHost.Call(Self, nameof(OnMakeSelectionCommand));

   public void OnDeleteEntityCommand() => StandInHost.Call(Self, nameof(OnDeleteEntityCommand));

   public void OnAddInstanceCommand() => StandInHost.Call(Self, nameof(OnAddInstanceCommand));

   public void OnRemoveInstanceCommand() => StandInHost.Call(Self, nameof(OnRemoveInstanceCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));

   public void OnResultListGotFocusCommand() => StandInHost.Call(Self, nameof(OnResultListGotFocusCommand));

   public void OnResultListLostFocusCommand() => StandInHost.Call(Self, nameof(OnResultListLostFocusCommand));
}

public unsafe struct ISolidsModifySolidFeatureManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));
}

public unsafe struct ISolidsModifySolidFilletsManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));
}

public unsafe struct ISolidsMoveManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnApplyCommand() => StandInHost.Call(Self, nameof(OnApplyCommand));

   public void OnRevertModelCommand() => StandInHost.Call(Self, nameof(OnRevertModelCommand));
}

public unsafe struct ISolidsPushPullManager
{
   public struct IEditableEdgeMethod
   {
      internal nint Self;
   }

   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnRevertModelCommand() => StandInHost.Call(Self, nameof(OnRevertModelCommand));

   public void OnSelectCommand() => StandInHost.Call(Self, nameof(OnSelectCommand));
}

public unsafe struct ISolidsRectangularPatternManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnSelectSolidBodyCommand() => StandInHost.Call(Self, nameof(OnSelectSolidBodyCommand));

   public void OnTargetBodyNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameGotFocusCommand));

   public void OnTargetBodyNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameLostFocusCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnMakeSelectionCommand() => StandInHost.Call(Self, nameof(OnMakeSelectionCommand));

   public void OnDeleteEntityCommand() => StandInHost.Call(Self, nameof(OnDeleteEntityCommand));

   public void OnRemoveInstanceCommand() => StandInHost.Call(Self, nameof(OnRemoveInstanceCommand));

   public void OnResetInstanceCommand() => StandInHost.Call(Self, nameof(OnResetInstanceCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));

   public void OnResultListGotFocusCommand() => StandInHost.Call(Self, nameof(OnResultListGotFocusCommand));

   public void OnResultListLostFocusCommand() => StandInHost.Call(Self, nameof(OnResultListLostFocusCommand));
}

public unsafe struct ISolidsRemoveFacesManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnRemoveSolidEntityCommand() => StandInHost.Call(Self, nameof(OnRemoveSolidEntityCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));
}

public unsafe struct ISolidsRemoveSolidFilletsManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));
}

public unsafe struct ISolidsRepairSmallFacesManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnApplyCommand() => StandInHost.Call(Self, nameof(OnApplyCommand));

   public void OnVerifySelectionCommand() => StandInHost.Call(Self, nameof(OnVerifySelectionCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));
}

public unsafe struct ISolidsRevolveManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnSelectSolidBodyCommand() => StandInHost.Call(Self, nameof(OnSelectSolidBodyCommand));

   public void OnDeleteChainCommand() => StandInHost.Call(Self, nameof(OnDeleteChainCommand));

   public void OnReverseAxisCommand() => StandInHost.Call(Self, nameof(OnReverseAxisCommand));

   public void OnAddChainsCommand() => StandInHost.Call(Self, nameof(OnAddChainsCommand));

   public void OnRechainAllCommand() => StandInHost.Call(Self, nameof(OnRechainAllCommand));

   public void OnSelectAxisCommand() => StandInHost.Call(Self, nameof(OnSelectAxisCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));

   public void OnTargetBodyNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameGotFocusCommand));

   public void OnTargetBodyNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameLostFocusCommand));

   public void OnAxisOfRotationGotFocusCommand() => StandInHost.Call(Self, nameof(OnAxisOfRotationGotFocusCommand));

   public void OnAxisOfRotationLostFocusCommand() => StandInHost.Call(Self, nameof(OnAxisOfRotationLostFocusCommand));
}

public unsafe struct ISolidsShellManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnRemoveSolidEntityCommand() => StandInHost.Call(Self, nameof(OnRemoveSolidEntityCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));
}

public unsafe struct ISolidsSolidPositionManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnSelectVectorCommand() => StandInHost.Call(Self, nameof(OnSelectVectorCommand));

   public void OnSelectTargetCommand() => StandInHost.Call(Self, nameof(OnSelectTargetCommand));

   public void OnSelectGeometryCommand() => StandInHost.Call(Self, nameof(OnSelectGeometryCommand));

   public void OnReselectGeometryCommand() => StandInHost.Call(Self, nameof(OnReselectGeometryCommand));

   public void OnRemoveGeometryCommand() => StandInHost.Call(Self, nameof(OnRemoveGeometryCommand));

   public void OnGeometryGotFocusCommand() => StandInHost.Call(Self, nameof(OnGeometryGotFocusCommand));

   public void OnGeometryLostFocusCommand() => StandInHost.Call(Self, nameof(OnGeometryLostFocusCommand));

   public void OnSelectCollisionCommand() => StandInHost.Call(Self, nameof(OnSelectCollisionCommand));

   public void OnReselectCollisionCommand() => StandInHost.Call(Self, nameof(OnReselectCollisionCommand));

   public void OnRemoveCollisionCommand() => StandInHost.Call(Self, nameof(OnRemoveCollisionCommand));

   public void OnCollisionGotFocusCommand() => StandInHost.Call(Self, nameof(OnCollisionGotFocusCommand));

   public void OnCollisionLostFocusCommand() => StandInHost.Call(Self, nameof(OnCollisionLostFocusCommand));
}

public unsafe struct ISolidsSplitManager
{
   public struct IEditableOperationMethod
   {
      internal nint Self;
   }

   public struct IEditableFlowlineMethod
   {
      internal nint Self;
   }

   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnSelectTargetCommand() => StandInHost.Call(Self, nameof(OnSelectTargetCommand));

   public void OnRemoveSplittingGeometryCommand() => StandInHost.Call(Self, nameof(OnRemoveSplittingGeometryCommand));

   public void OnAddSplittingGeometryCommand() => StandInHost.Call(Self, nameof(OnAddSplittingGeometryCommand));

   public void OnReselectSplittingGeometryCommand() => StandInHost.Call(Self, nameof(OnReselectSplittingGeometryCommand));

   public void OnSelectPositionCommand() => StandInHost.Call(Self, nameof(OnSelectPositionCommand));

   public void OnTargetNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnTargetNameGotFocusCommand));

   public void OnSplittingGeometryItemGotFocusCommand() => StandInHost.Call(Self, nameof(OnSplittingGeometryItemGotFocusCommand));

   public void OnSplittingGeometryItemLostFocusCommand() => StandInHost.Call(Self, nameof(OnSplittingGeometryItemLostFocusCommand));

   public void OnPositionGotFocusCommand() => StandInHost.Call(Self, nameof(OnPositionGotFocusCommand));
}

public unsafe struct ISolidsSweepClassicManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnSelectTargetBodyCommand() => StandInHost.Call(Self, nameof(OnSelectTargetBodyCommand));

   public void OnRemoveChainCommand() => StandInHost.Call(Self, nameof(OnRemoveChainCommand));

   public void OnAddChainsCommand() => StandInHost.Call(Self, nameof(OnAddChainsCommand));

   public void OnRechainAllCommand() => StandInHost.Call(Self, nameof(OnRechainAllCommand));

   public void OnSelectAlongChainCommand() => StandInHost.Call(Self, nameof(OnSelectAlongChainCommand));

   public void OnTargetBodyNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameGotFocusCommand));

   public void OnTargetBodyNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameLostFocusCommand));

   public void OnAlongChainNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnAlongChainNameGotFocusCommand));

   public void OnAlongChainNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnAlongChainNameLostFocusCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));
}

public unsafe struct ISolidsSweepClassicManagerProxy
{
   internal nint Self;
}

public unsafe struct ISolidsSweepManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnTargetBodyNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameLostFocusCommand));

   public void OnAlongChainNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnAlongChainNameGotFocusCommand));

   public void OnAlongChainNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnAlongChainNameLostFocusCommand));

   public void OnGuideChainNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnGuideChainNameGotFocusCommand));

   public void OnGuideChainNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnGuideChainNameLostFocusCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));

   public void OnEndProfileListGotFocusCommand() => StandInHost.Call(Self, nameof(OnEndProfileListGotFocusCommand));

   public void OnEndProfileListLostFocusCommand() => StandInHost.Call(Self, nameof(OnEndProfileListLostFocusCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnSelectTargetBodyCommand() => StandInHost.Call(Self, nameof(OnSelectTargetBodyCommand));

   public void OnRemoveChainCommand() => StandInHost.Call(Self, nameof(OnRemoveChainCommand));

   public void OnAddChainsCommand() => StandInHost.Call(Self, nameof(OnAddChainsCommand));

   public void OnRechainAllCommand() => StandInHost.Call(Self, nameof(OnRechainAllCommand));

   public void OnRemoveEndProfileChainCommand() => StandInHost.Call(Self, nameof(OnRemoveEndProfileChainCommand));

   public void OnAddEndProfileChainsCommand() => StandInHost.Call(Self, nameof(OnAddEndProfileChainsCommand));

   public void OnRechainAllEndProfileCommand() => StandInHost.Call(Self, nameof(OnRechainAllEndProfileCommand));

   public void OnSelectAlongChainCommand() => StandInHost.Call(Self, nameof(OnSelectAlongChainCommand));

   public void OnSelectGuideChainCommand() => StandInHost.Call(Self, nameof(OnSelectGuideChainCommand));

   public void OnRemoveGuideChainCommand() => StandInHost.Call(Self, nameof(OnRemoveGuideChainCommand));

   public void OnTargetBodyNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnTargetBodyNameGotFocusCommand));
}

public unsafe struct ISolidsSweepManagerProxy
{
   internal nint Self;
}

public unsafe struct ISolidsThickenManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnSelectTargetCommand() => StandInHost.Call(Self, nameof(OnSelectTargetCommand));

   public void OnTargetNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnTargetNameGotFocusCommand));

   public void OnTargetNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnTargetNameLostFocusCommand));
}

public unsafe struct ISolidsTrimToPlaneManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnRemoveTargetBodyCommand() => StandInHost.Call(Self, nameof(OnRemoveTargetBodyCommand));

   public void OnReverseTargetBodyCommand() => StandInHost.Call(Self, nameof(OnReverseTargetBodyCommand));

   public void OnReverseAllCommand() => StandInHost.Call(Self, nameof(OnReverseAllCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));

   public void OnPlaneByLineCommand() => StandInHost.Call(Self, nameof(OnPlaneByLineCommand));

   public void OnPlaneByEntitiesCommand() => StandInHost.Call(Self, nameof(OnPlaneByEntitiesCommand));

   public void OnNamedPlaneCommand() => StandInHost.Call(Self, nameof(OnNamedPlaneCommand));

   public void OnDynamicPlaneCommand() => StandInHost.Call(Self, nameof(OnDynamicPlaneCommand));

   public void OnPlaneNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnPlaneNameGotFocusCommand));

   public void OnPlaneNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnPlaneNameLostFocusCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));
}

public unsafe struct ISolidsTrimToPlaneManagerProxy
{
   internal nint Self;
}

public unsafe struct ISolidsTrimToSurfaceManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnRemoveTargetBodyCommand() => StandInHost.Call(Self, nameof(OnRemoveTargetBodyCommand));

   public void OnReverseTargetBodyCommand() => StandInHost.Call(Self, nameof(OnReverseTargetBodyCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));

   public void OnReverseAllCommand() => StandInHost.Call(Self, nameof(OnReverseAllCommand));

   public void OnSelectSurfaceCommand() => StandInHost.Call(Self, nameof(OnSelectSurfaceCommand));

   public void OnSurfaceNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnSurfaceNameGotFocusCommand));

   public void OnSurfaceNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnSurfaceNameLostFocusCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));
}

public unsafe struct ISolidsTrimToSurfaceManagerProxy
{
   internal nint Self;
}

public unsafe struct ISolidsVariableFilletManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnCancelCommand() => StandInHost.Call(Self, nameof(OnCancelCommand));

   public void OnHelpCommand() => StandInHost.Call(Self, nameof(OnHelpCommand));

   public void OnPreviewCommand() => StandInHost.Call(Self, nameof(OnPreviewCommand));

   public void OnOKRegenCommand() => StandInHost.Call(Self, nameof(OnOKRegenCommand));

   public void OnDeleteSolidEntityCommand() => StandInHost.Call(Self, nameof(OnDeleteSolidEntityCommand));

   public void OnAddSelectionCommand() => StandInHost.Call(Self, nameof(OnAddSelectionCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));

   public void OnListGotFocusCommand() => StandInHost.Call(Self, nameof(OnListGotFocusCommand));

   public void OnListLostFocusCommand() => StandInHost.Call(Self, nameof(OnListLostFocusCommand));

   public void OnMidpointCommand() => StandInHost.Call(Self, nameof(OnMidpointCommand));

   public void OnDynamicCommand() => StandInHost.Call(Self, nameof(OnDynamicCommand));

   public void OnPositionCommand() => StandInHost.Call(Self, nameof(OnPositionCommand));

   public void OnRemoveVertexCommand() => StandInHost.Call(Self, nameof(OnRemoveVertexCommand));

   public void OnSetAllCommand() => StandInHost.Call(Self, nameof(OnSetAllCommand));

   public void OnCycleCommand() => StandInHost.Call(Self, nameof(OnCycleCommand));

   public void OnRadiusCommand() => StandInHost.Call(Self, nameof(OnRadiusCommand));
}

public unsafe struct ISolidsVariableFilletManagerProxy
{
   internal nint Self;
}

public unsafe struct IWireframeModifyAtIntersectionManager
{
   internal nint Self;

   public void OnOKCommand() => StandInHost.Call(Self, nameof(OnOKCommand));

   public void OnRemoveEntityCommand() => StandInHost.Call(Self, nameof(OnRemoveEntityCommand));

   public void OnAddEntityCommand() => StandInHost.Call(Self, nameof(OnAddEntityCommand));

   public void OnReselectAllCommand() => StandInHost.Call(Self, nameof(OnReselectAllCommand));

   public void OnSelectionListGotFocusCommand() => StandInHost.Call(Self, nameof(OnSelectionListGotFocusCommand));

   public void OnSelectionListLostFocusCommand() => StandInHost.Call(Self, nameof(OnSelectionListLostFocusCommand));

   public void OnSurfaceSolidMeshNameGotFocusCommand() => StandInHost.Call(Self, nameof(OnSurfaceSolidMeshNameGotFocusCommand));

   public void OnSurfaceSolidMeshNameLostFocusCommand() => StandInHost.Call(Self, nameof(OnSurfaceSolidMeshNameLostFocusCommand));

   public void OnReselectSurfaceSolidMeshCommand() => StandInHost.Call(Self, nameof(OnReselectSurfaceSolidMeshCommand));

   public void OnReselectSectionToKeepCommand() => StandInHost.Call(Self, nameof(OnReselectSectionToKeepCommand));
}
