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
}

public unsafe struct ISolidsAlignToFaceManager
{
   internal nint Self;
}

public unsafe struct ISolidsAlignToFaceSolidParameters
{
   internal nint Self;
}

public unsafe struct ISolidsAlignToPlaneManager
{
   internal nint Self;
}

public unsafe struct ISolidsBooleanManager
{
   internal nint Self;
}

public unsafe struct ISolidsChamferDistanceAndAngleManager
{
   internal nint Self;
}

public unsafe struct ISolidsChamferOneDistanceManager
{
   internal nint Self;
}

public unsafe struct ISolidsChamferTwoDistanceManager
{
   internal nint Self;
}

public unsafe struct ISolidsChangeFaceColorManager
{
   internal nint Self;
}

public unsafe struct ISolidsCircularPatternManager
{
   internal nint Self;
}

public unsafe struct ISolidsConstantFilletManager
{
   public struct IEditableCheckMethod
   {
      internal nint Self;
   }

   internal nint Self;
}

public unsafe struct ISolidsDisassembleManager
{
   internal nint Self;
}

public unsafe struct ISolidsDraftToEdgeManager
{
   internal nint Self;
}

public unsafe struct ISolidsDraftToExtrudeManager
{
   internal nint Self;
}

public unsafe struct ISolidsDraftToFaceManager
{
   internal nint Self;
}

public unsafe struct ISolidsDraftToPlaneManager
{
   internal nint Self;
}

public unsafe struct ISolidsExtrudeManager
{
   internal nint Self;
}

public unsafe struct ISolidsFaceFaceFilletManager
{
   internal nint Self;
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
}

public unsafe struct ISolidsFindHolesManagerProxy
{
   internal nint Self;
}

public unsafe struct ISolidsFromSurfacesManager
{
   internal nint Self;
}

public unsafe struct ISolidsHoleAxisManager
{
   public struct IEditableOrientation
   {
      internal nint Self;
   }

   internal nint Self;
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
}

public unsafe struct ISolidsManualPatternManager
{
   internal nint Self;
}

public unsafe struct ISolidsModifySolidFeatureManager
{
   internal nint Self;
}

public unsafe struct ISolidsModifySolidFilletsManager
{
   internal nint Self;
}

public unsafe struct ISolidsMoveManager
{
   internal nint Self;
}

public unsafe struct ISolidsPushPullManager
{
   public struct IEditableEdgeMethod
   {
      internal nint Self;
   }

   internal nint Self;
}

public unsafe struct ISolidsRectangularPatternManager
{
   internal nint Self;
}

public unsafe struct ISolidsRemoveFacesManager
{
   internal nint Self;
}

public unsafe struct ISolidsRemoveSolidFilletsManager
{
   internal nint Self;
}

public unsafe struct ISolidsRepairSmallFacesManager
{
   internal nint Self;
}

public unsafe struct ISolidsRevolveManager
{
   internal nint Self;
}

public unsafe struct ISolidsShellManager
{
   internal nint Self;
}

public unsafe struct ISolidsSolidPositionManager
{
   internal nint Self;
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
}

public unsafe struct ISolidsSweepClassicManager
{
   internal nint Self;
}

public unsafe struct ISolidsSweepClassicManagerProxy
{
   internal nint Self;
}

public unsafe struct ISolidsSweepManager
{
   internal nint Self;
}

public unsafe struct ISolidsSweepManagerProxy
{
   internal nint Self;
}

public unsafe struct ISolidsThickenManager
{
   internal nint Self;
}

public unsafe struct ISolidsTrimToPlaneManager
{
   internal nint Self;
}

public unsafe struct ISolidsTrimToPlaneManagerProxy
{
   internal nint Self;
}

public unsafe struct ISolidsTrimToSurfaceManager
{
   internal nint Self;
}

public unsafe struct ISolidsTrimToSurfaceManagerProxy
{
   internal nint Self;
}

public unsafe struct ISolidsVariableFilletManager
{
   internal nint Self;
}

public unsafe struct ISolidsVariableFilletManagerProxy
{
   internal nint Self;
}

public unsafe struct IWireframeModifyAtIntersectionManager
{
   internal nint Self;
}
