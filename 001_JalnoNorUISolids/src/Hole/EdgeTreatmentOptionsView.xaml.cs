/*
 * A user control that exposes a localizable text label and seven tooltip values as dependency
 * properties, so each placed instance can be given its own wording through XAML, styles or data
 * binding. Every property defaults to null, and the tooltips are typed as object so a caller may
 * pass plain strings or richer content. The constructor only loads the control's markup, and the
 * class keeps no other state.
 */
namespace JalnoNor.UI.Solids.Hole {
  using System.Windows;
  using System.Windows.Controls;


  public partial class EdgeTreatmentOptionsView : UserControl
  {
    public EdgeTreatmentOptionsView() {
      // Loads the compiled markup; named child elements and any bindings declared in it exist only
      // after this call returns.
      this.InitializeComponent();
    }

    /// <summary>
    /// The name passed to Register must stay identical to the CLR wrapper's name, because bindings
    /// resolve the property by that string; the null default leaves the label empty until a host
    /// sets it.
    /// </summary>
    public static readonly DependencyProperty TreatmentLabelProperty = DependencyProperty.Register("TreatmentLabel", typeof(string), typeof(EdgeTreatmentOptionsView), new PropertyMetadata(null));
    /// <summary>
    /// Marks the value as a label for WPF localization tools, which read these categories when
    /// extracting translatable text.
    /// </summary>
    [System.Windows.LocalizabilityAttribute(System.Windows.LocalizationCategory.Label)]
    public string TreatmentLabel
    {
      // The wrappers must do nothing beyond GetValue and SetValue, since WPF sets XAML-assigned
      // and bound values on the dependency property directly and skips these accessors.
      get { return (string)this.GetValue(TreatmentLabelProperty); }
      set { this.SetValue(TreatmentLabelProperty, value); }
    }

    
    /// <summary>
    /// Typed as object rather than string so the tooltip can hold any content a ToolTip accepts;
    /// each of the seven tooltip properties follows this same pattern with a null default.
    /// </summary>
    public static readonly DependencyProperty ChamferToolTipProperty = DependencyProperty.Register("ChamferToolTip", typeof(object), typeof(EdgeTreatmentOptionsView), new PropertyMetadata(null));
    [System.Windows.LocalizabilityAttribute(System.Windows.LocalizationCategory.ToolTip)]
    public object ChamferToolTip
    {
      get { return this.GetValue(ChamferToolTipProperty); }
      set { this.SetValue(ChamferToolTipProperty, value); }
    }

    public static readonly DependencyProperty DiameterToolTipProperty = DependencyProperty.Register("DiameterToolTip", typeof(object), typeof(EdgeTreatmentOptionsView), new PropertyMetadata(null));
    [System.Windows.LocalizabilityAttribute(System.Windows.LocalizationCategory.ToolTip)]
    public object DiameterToolTip
    {
      get { return this.GetValue(DiameterToolTipProperty); }
      set { this.SetValue(DiameterToolTipProperty, value); }
    }

    public static readonly DependencyProperty DistanceToolTipProperty = DependencyProperty.Register("DistanceToolTip", typeof(object), typeof(EdgeTreatmentOptionsView), new PropertyMetadata(null));
    [System.Windows.LocalizabilityAttribute(System.Windows.LocalizationCategory.ToolTip)]
    public object DistanceToolTip
    {
      get { return this.GetValue(DistanceToolTipProperty); }
      set { this.SetValue(DistanceToolTipProperty, value); }
    }

    public static readonly DependencyProperty AngleToolTipProperty = DependencyProperty.Register("AngleToolTip", typeof(object), typeof(EdgeTreatmentOptionsView), new PropertyMetadata(null));
    [System.Windows.LocalizabilityAttribute(System.Windows.LocalizationCategory.ToolTip)]
    public object AngleToolTip
    {
      get { return this.GetValue(AngleToolTipProperty); }
      set { this.SetValue(AngleToolTipProperty, value); }
    }

    public static readonly DependencyProperty FilletToolTipProperty = DependencyProperty.Register("FilletToolTip", typeof(object), typeof(EdgeTreatmentOptionsView), new PropertyMetadata(null));
    [System.Windows.LocalizabilityAttribute(System.Windows.LocalizationCategory.ToolTip)]
    public object FilletToolTip
    {
      get { return this.GetValue(FilletToolTipProperty); }
      set { this.SetValue(FilletToolTipProperty, value); }
    }

    public static readonly DependencyProperty RadiusToolTipProperty = DependencyProperty.Register("RadiusToolTip", typeof(object), typeof(EdgeTreatmentOptionsView), new PropertyMetadata(null));
    [System.Windows.LocalizabilityAttribute(System.Windows.LocalizationCategory.ToolTip)]
    public object RadiusToolTip
    {
      get { return this.GetValue(RadiusToolTipProperty); }
      set { this.SetValue(RadiusToolTipProperty, value); }
    }


    public static readonly DependencyProperty TreatmentCheckedToolTipProperty = DependencyProperty.Register("TreatmentCheckedToolTip", typeof(object), typeof(EdgeTreatmentOptionsView), new PropertyMetadata(null));
    [System.Windows.LocalizabilityAttribute(System.Windows.LocalizationCategory.ToolTip)]
    public object TreatmentCheckedToolTip
    {
      get { return this.GetValue(TreatmentCheckedToolTipProperty); }
      set { this.SetValue(TreatmentCheckedToolTipProperty, value); }
    }
  }
}
