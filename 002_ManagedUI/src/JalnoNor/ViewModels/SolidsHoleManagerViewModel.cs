/*
 * Wraps a native hole-manager pointer as a dialog view model. It exposes five commands, a group of
 * editable values, a user library, several collections and five hole-style view models plus an
 * edge-treatment one. The constructor builds the commands, creates every child empty, at its
 * default or over a null pointer, then registers one destroyer for each of the twenty-seven
 * properties. Every destroyer delegates to the generic DestroyProperty, which nulls the field,
 * raises PropertyChanged and only then disposes the old value if it is disposable. The two nested
 * enums also type the Value of other view models, such as ViewModelBase4 for the text size.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

using ManagedUI;
using ManagedUI.Interop;

namespace JalnoNor.ViewModels
{
   /// <summary>
   /// A view-model wrapping a ISolidsHoleManager.
   /// </summary>
   public class SolidsHoleManagerViewModel : DialogCommandsViewModel
   {
      /// <summary>
      /// Only Top = 0 is declared, so default(DirectionMethod) is Top. Other numbers can still be
      /// cast to the type without error.
      /// </summary>
      public enum DirectionMethod : int
      {
         Top = 0
      }

      /// <summary>
      /// Small = 0 is the default, so a Value of this type that is never assigned reads Small.
      /// </summary>
      public enum HoleTextSizeEnum : int
      {
         Small = 0,
         Medium = 1,
         Large = 2
      }

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="pNativeModel"></param>
      public unsafe SolidsHoleManagerViewModel(ISolidsHoleManager* pNativeModel)
         : base(pNativeModel)
      {
         // Each parameterless command forwards straight to the native manager.
         m_TargetSelectionCommand = new DelegateCommand(() => NativeModel.OnTargetSelectionCommand());
         // As with the first command, NativeModel is looked up each time the command executes, so
         // a command run after the base's model has changed calls the new one.
         m_AddLibraryCommand = new DelegateCommand(() => NativeModel.OnAddLibraryCommand());
         m_AddPresetCommand = new DelegateCommand(() => NativeModel.OnAddPresetCommand());
         m_SelectColorCommand = new DelegateCommand(() => NativeModel.OnSelectColorCommand());
         m_SelectThreadedColorCommand = new DelegateCommand(() => NativeModel.OnSelectThreadedColorCommand());

         // The host names no member handing over the hole's editable values, its library, its
         // collections or its styles, so each starts empty or at its default over a null pointer.
         m_DimensionTextSize = new HoleTextSizeViewModel();
         // Built over a null native pointer, like the library, style and collection view models
         // below.
         m_PlaneOrientation = new DirectionMethodAssignableValue(null);
         // SelectionMode, Name, Distance and the bools start at their type defaults: 0, null, 0.0
         // and false.
         m_SelectionMode = new EditableIntViewModel();
         m_Name = new EditableStringViewModel();
         m_Distance = new EditableDoubleViewModel();
         m_NonThread = new EditableBoolViewModel();
         m_ThreadedColor = new EditableBoolViewModel();
         m_DoNotCreateModelHistory = new EditableBoolViewModel();
         // Positions is built with a parameterless constructor, unlike the other collections here,
         // which are built over a native pointer or through an initializer.
         m_Positions = new MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection();
         m_UserLibrary = new SolidsHoleLibraryViewModel(null);
         // These initializers take the field by ref, so they assign it themselves.
         InitializeLibraryCollection(ref m_Libraries, null);
         InitializeLibrarySubTypeCollection(ref m_LibrarySubTypes, null);
         InitializePresetCollection(ref m_Presets, null);
         m_Operations = new SolidsHoleOperationViewModelCollection(null);
         m_FitValues = new SolidsHoleFitViewModelCollection(null);
         m_CustomSegments = new SolidsHoleCustomSegmentViewModelCollection(null);
         // Each style view model is its own object, all built the same way. Which one applies is
         // not decided in this class.
         m_Simple = new SolidsHoleSimpleStyleViewModel(null);
         m_Taper = new SolidsHoleTaperStyleViewModel(null);
         m_Threaded = new SolidsHoleThreadedStyleViewModel(null);
         m_Countersink = new SolidsHoleCountersinkStyleViewModel(null);
         m_Counterbore = new SolidsHoleCounterboreStyleViewModel(null);
         m_EdgeTreatment = new EdgeTreatmentViewModel(null);

         // Twenty-seven destroyers, one for each property, registered in field order. Each field
         // is already assigned above, so every destroyer finds a value the first time it runs.
         RegisterPropertyDestroyer(DestroyTargetSelectionCommandProperty);
         RegisterPropertyDestroyer(DestroyAddLibraryCommandProperty);
         RegisterPropertyDestroyer(DestroyAddPresetCommandProperty);
         RegisterPropertyDestroyer(DestroySelectColorCommandProperty);
         RegisterPropertyDestroyer(DestroySelectThreadedColorCommandProperty);
         RegisterPropertyDestroyer(DestroyDimensionTextSizeProperty);
         RegisterPropertyDestroyer(DestroyPlaneOrientationProperty);
         RegisterPropertyDestroyer(DestroySelectionModeProperty);
         RegisterPropertyDestroyer(DestroyNameProperty);
         RegisterPropertyDestroyer(DestroyDistanceProperty);
         RegisterPropertyDestroyer(DestroyNonThreadProperty);
         RegisterPropertyDestroyer(DestroyThreadedColorProperty);
         RegisterPropertyDestroyer(DestroyDoNotCreateModelHistoryProperty);
         RegisterPropertyDestroyer(DestroyPositionsProperty);
         RegisterPropertyDestroyer(DestroyUserLibraryProperty);
         RegisterPropertyDestroyer(DestroyLibrariesProperty);
         RegisterPropertyDestroyer(DestroyLibrarySubTypesProperty);
         RegisterPropertyDestroyer(DestroyPresetsProperty);
         RegisterPropertyDestroyer(DestroyOperationsProperty);
         RegisterPropertyDestroyer(DestroyFitValuesProperty);
         RegisterPropertyDestroyer(DestroyCustomSegmentsProperty);
         RegisterPropertyDestroyer(DestroySimpleProperty);
         RegisterPropertyDestroyer(DestroyTaperProperty);
         RegisterPropertyDestroyer(DestroyThreadedProperty);
         RegisterPropertyDestroyer(DestroyCountersinkProperty);
         RegisterPropertyDestroyer(DestroyCounterboreProperty);
         RegisterPropertyDestroyer(DestroyEdgeTreatmentProperty);
      }

      /// <summary>
      /// Clears the field before the notification, so bindings re-read null and let go of the old
      /// value before it is disposed; a value that is not IDisposable is just dropped.
      /// </summary>
      private void DestroyProperty<T>(ref T field, string name) where T : class
      {
         // Set before the notification so that handlers can see a destroyer is running. It is
         // never reset here.
         m_InPropertyDestroyer = true;
         T destroyed = field;
         // Because the field is passed by ref, this nulls the caller's own field, not a copy.
         field = null;
         RaisePropertyChanged(name);
         // The as-cast yields null both for an already-destroyed field and for a DelegateCommand,
         // which is not IDisposable. In both cases nothing is disposed, so a second destroy of the
         // same property only repeats the notification.
         IDisposable disposable = destroyed as IDisposable;
         if (disposable != null)
            disposable.Dispose();
         // GC.KeepAlive keeps this view model reachable until after the dispose call, so the
         // object cannot be collected partway through destroying one of its own properties.
         GC.KeepAlive(this);
      }

      #region Commands

      private ICommand m_TargetSelectionCommand;
      [DisplayName("TargetSelectionCommand")]
      public ICommand TargetSelectionCommand { get { return m_TargetSelectionCommand; } }
      /// <summary>
      /// Each destroyer is a one-line call so that the field and the property name travel together.
      /// A typo in the string would notify the wrong property.
      /// </summary>
      private void DestroyTargetSelectionCommandProperty() { DestroyProperty(ref m_TargetSelectionCommand, "TargetSelectionCommand"); }

      private ICommand m_AddLibraryCommand;
      [DisplayName("AddLibraryCommand")]
      public ICommand AddLibraryCommand { get { return m_AddLibraryCommand; } }
      private void DestroyAddLibraryCommandProperty() { DestroyProperty(ref m_AddLibraryCommand, "AddLibraryCommand"); }

      private ICommand m_AddPresetCommand;
      [DisplayName("AddPresetCommand")]
      public ICommand AddPresetCommand { get { return m_AddPresetCommand; } }
      private void DestroyAddPresetCommandProperty() { DestroyProperty(ref m_AddPresetCommand, "AddPresetCommand"); }

      private ICommand m_SelectColorCommand;
      [DisplayName("SelectColorCommand")]
      public ICommand SelectColorCommand { get { return m_SelectColorCommand; } }
      private void DestroySelectColorCommandProperty() { DestroyProperty(ref m_SelectColorCommand, "SelectColorCommand"); }

      private ICommand m_SelectThreadedColorCommand;
      [DisplayName("SelectThreadedColorCommand")]
      public ICommand SelectThreadedColorCommand { get { return m_SelectThreadedColorCommand; } }
      private void DestroySelectThreadedColorCommandProperty() { DestroyProperty(ref m_SelectThreadedColorCommand, "SelectThreadedColorCommand"); }

      #endregion

      #region Editable values

      /// <summary>
      /// The text-size view model is constructed without arguments, unlike the assignable
      /// PlaneOrientation below.
      /// </summary>
      private HoleTextSizeViewModel m_DimensionTextSize;
      [DisplayName("DimensionTextSize")]
      public HoleTextSizeViewModel DimensionTextSize { get { return m_DimensionTextSize; } }
      private void DestroyDimensionTextSizeProperty() { DestroyProperty(ref m_DimensionTextSize, "DimensionTextSize"); }

      private DirectionMethodAssignableValue m_PlaneOrientation;
      [DisplayName("PlaneOrientation")]
      public DirectionMethodAssignableValue PlaneOrientation { get { return m_PlaneOrientation; } }
      /// <summary>
      /// PlaneOrientation is disposed through DestroyProperty only if its type is IDisposable;
      /// otherwise it is just dropped.
      /// </summary>
      private void DestroyPlaneOrientationProperty() { DestroyProperty(ref m_PlaneOrientation, "PlaneOrientation"); }

      /// <summary>
      /// The hole selection mode; no enum names its values, so it is held as their number.
      /// </summary>
      private EditableIntViewModel m_SelectionMode;
      [DisplayName("SelectionMode")]
      public EditableIntViewModel SelectionMode { get { return m_SelectionMode; } }
      /// <summary>
      /// The number is stored as given; nothing here checks it against a known range.
      /// </summary>
      private void DestroySelectionModeProperty() { DestroyProperty(ref m_SelectionMode, "SelectionMode"); }

      private EditableStringViewModel m_Name;
      [DisplayName("Name")]
      public EditableStringViewModel Name { get { return m_Name; } }
      private void DestroyNameProperty() { DestroyProperty(ref m_Name, "Name"); }

      private EditableDoubleViewModel m_Distance;
      [DisplayName("Distance")]
      public EditableDoubleViewModel Distance { get { return m_Distance; } }
      /// <summary>
      /// Distance starts at 0.0 and keeps whatever value is assigned later; this class sets no
      /// bounds.
      /// </summary>
      private void DestroyDistanceProperty() { DestroyProperty(ref m_Distance, "Distance"); }

      private EditableBoolViewModel m_NonThread;
      [DisplayName("NonThread")]
      public EditableBoolViewModel NonThread { get { return m_NonThread; } }
      private void DestroyNonThreadProperty() { DestroyProperty(ref m_NonThread, "NonThread"); }

      private EditableBoolViewModel m_ThreadedColor;
      [DisplayName("ThreadedColor")]
      public EditableBoolViewModel ThreadedColor { get { return m_ThreadedColor; } }
      private void DestroyThreadedColorProperty() { DestroyProperty(ref m_ThreadedColor, "ThreadedColor"); }

      private EditableBoolViewModel m_DoNotCreateModelHistory;
      [DisplayName("DoNotCreateModelHistory")]
      public EditableBoolViewModel DoNotCreateModelHistory { get { return m_DoNotCreateModelHistory; } }
      /// <summary>
      /// Like the others, this bool is released through DestroyProperty after listeners have seen
      /// null.
      /// </summary>
      private void DestroyDoNotCreateModelHistoryProperty() { DestroyProperty(ref m_DoNotCreateModelHistory, "DoNotCreateModelHistory"); }

      /// <summary>
      /// The hole positions the host selects; it hands none over, so the list starts empty.
      /// </summary>
      private MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection m_Positions;
      [DisplayName("Positions")]
      public MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection Positions { get { return m_Positions; } }
      /// <summary>
      /// Disposing Positions happens only if the collection type is IDisposable.
      /// </summary>
      private void DestroyPositionsProperty() { DestroyProperty(ref m_Positions, "Positions"); }

      #endregion

      #region Library, collections and styles

      /// <summary>
      /// Built over a null native pointer, so its own constructor creates its Source over null too
      /// and registers Source's destroyer.
      /// </summary>
      private SolidsHoleLibraryViewModel m_UserLibrary;
      [DisplayName("UserLibrary")]
      public SolidsHoleLibraryViewModel UserLibrary { get { return m_UserLibrary; } }
      private void DestroyUserLibraryProperty() { DestroyProperty(ref m_UserLibrary, "UserLibrary"); }

      private SolidsHoleLibraryViewModelCollection m_Libraries;
      [DisplayName("Libraries")]
      public SolidsHoleLibraryViewModelCollection Libraries { get { return m_Libraries; } }
      /// <summary>
      /// SolidsHoleLibraryViewModelCollection passes its native pointer to the base as a
      /// NativeRecord33*.
      /// </summary>
      private void DestroyLibrariesProperty() { DestroyProperty(ref m_Libraries, "Libraries"); }

      private SolidsHoleLibrarySubTypeViewModelCollection m_LibrarySubTypes;
      [DisplayName("LibrarySubTypes")]
      public SolidsHoleLibrarySubTypeViewModelCollection LibrarySubTypes { get { return m_LibrarySubTypes; } }
      private void DestroyLibrarySubTypesProperty() { DestroyProperty(ref m_LibrarySubTypes, "LibrarySubTypes"); }

      private SolidsHolePresetViewModelCollection m_Presets;
      [DisplayName("Presets")]
      public SolidsHolePresetViewModelCollection Presets { get { return m_Presets; } }
      private void DestroyPresetsProperty() { DestroyProperty(ref m_Presets, "Presets"); }

      private SolidsHoleOperationViewModelCollection m_Operations;
      [DisplayName("Operations")]
      public SolidsHoleOperationViewModelCollection Operations { get { return m_Operations; } }
      /// <summary>
      /// Operations, FitValues and CustomSegments are each created directly over a null native
      /// pointer in the constructor.
      /// </summary>
      private void DestroyOperationsProperty() { DestroyProperty(ref m_Operations, "Operations"); }

      private SolidsHoleFitViewModelCollection m_FitValues;
      [DisplayName("FitValues")]
      public SolidsHoleFitViewModelCollection FitValues { get { return m_FitValues; } }
      private void DestroyFitValuesProperty() { DestroyProperty(ref m_FitValues, "FitValues"); }

      private SolidsHoleCustomSegmentViewModelCollection m_CustomSegments;
      [DisplayName("CustomSegments")]
      public SolidsHoleCustomSegmentViewModelCollection CustomSegments { get { return m_CustomSegments; } }
      private void DestroyCustomSegmentsProperty() { DestroyProperty(ref m_CustomSegments, "CustomSegments"); }

      private SolidsHoleSimpleStyleViewModel m_Simple;
      [DisplayName("Simple")]
      public SolidsHoleSimpleStyleViewModel Simple { get { return m_Simple; } }
      /// <summary>
      /// The five style view models are destroyed independently; destroying one leaves the others'
      /// fields untouched.
      /// </summary>
      private void DestroySimpleProperty() { DestroyProperty(ref m_Simple, "Simple"); }

      private SolidsHoleTaperStyleViewModel m_Taper;
      [DisplayName("Taper")]
      public SolidsHoleTaperStyleViewModel Taper { get { return m_Taper; } }
      private void DestroyTaperProperty() { DestroyProperty(ref m_Taper, "Taper"); }

      private SolidsHoleThreadedStyleViewModel m_Threaded;
      [DisplayName("Threaded")]
      public SolidsHoleThreadedStyleViewModel Threaded { get { return m_Threaded; } }
      private void DestroyThreadedProperty() { DestroyProperty(ref m_Threaded, "Threaded"); }

      private SolidsHoleCountersinkStyleViewModel m_Countersink;
      [DisplayName("Countersink")]
      public SolidsHoleCountersinkStyleViewModel Countersink { get { return m_Countersink; } }
      private void DestroyCountersinkProperty() { DestroyProperty(ref m_Countersink, "Countersink"); }

      private SolidsHoleCounterboreStyleViewModel m_Counterbore;
      [DisplayName("Counterbore")]
      public SolidsHoleCounterboreStyleViewModel Counterbore { get { return m_Counterbore; } }
      private void DestroyCounterboreProperty() { DestroyProperty(ref m_Counterbore, "Counterbore"); }

      private EdgeTreatmentViewModel m_EdgeTreatment;
      [DisplayName("EdgeTreatment")]
      public EdgeTreatmentViewModel EdgeTreatment { get { return m_EdgeTreatment; } }
      /// <summary>
      /// The last of the twenty-seven destroyers. Any property added after it needs both a
      /// destroyer here and a registration in the constructor.
      /// </summary>
      private void DestroyEdgeTreatmentProperty() { DestroyProperty(ref m_EdgeTreatment, "EdgeTreatment"); }

      #endregion
   }
}
