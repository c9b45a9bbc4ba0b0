/*
 * Backs an extrude options panel with two cooperating types. The view class loads its markup once
 * from a relative component URI. During that load the markup loader calls Connect with a numeric
 * ID for each connected element, and Connect stores the element into the matching internal field
 * so code-behind can reach the controls. The tooltip class is a static accessor over a resource
 * set embedded in the same assembly. Its ResourceManager is created on first use, and each string
 * property looks up a fixed key using the class-wide Culture value, which callers may set before
 * reading.
 */
using System;
using System.Windows;

namespace JalnoNor.UI.Solids
{
    namespace Extrude
    {
        #pragma warning disable 1591
        /// <summary>
        /// User control whose sixteen internal control fields stay null until InitializeComponent
        /// has loaded the markup and Connect has assigned them. Code that reads those fields must
        /// run after the constructor's InitializeComponent call has returned.
        /// </summary>
        public class SolidsExtrudeManagerView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {

            /// <summary>
            /// Assigned from connection ID 1; the element with that ID in the markup must be a text
            /// box or the cast in Connect throws.
            /// </summary>
            internal System.Windows.Controls.TextBox NameTextBox;

            /// <summary>
            /// Filled from ID 2. This field and the boss radio button at ID 3 are stored
            /// separately; Connect does not link them into any group.
            /// </summary>
            internal System.Windows.Controls.RadioButton OperationCutRadioButton;

            internal System.Windows.Controls.RadioButton OperationBossRadioButton;

            internal System.Windows.Controls.Button SelectTargetBodyButton;

            /// <summary>
            /// Filled from ID 5; Connect stores only the reference and sets no items or bindings.
            /// </summary>
            internal System.Windows.Controls.ListBox ChainsListBox;

            /// <summary>
            /// Evaluator box filled from ID 6. The type comes from an external controls library, so
            /// the markup element with that ID must be that exact control type.
            /// </summary>
            internal CNCSoftware.Controls.EvaluatorBox ExtrudeDistanceEvaluatorBox;

            internal System.Windows.Controls.CheckBox BothDirectionsCheckbox;

            internal System.Windows.Controls.ListBox TrimFacesListBox;

            /// <summary>
            /// Holds an expander control despite the checkbox-style name. Connect casts ID 9 to the
            /// expander type, so the markup element must be an expander, not a check box.
            /// </summary>
            internal CNCSoftware.Controls.AdvancedExpander DraftCheckbox;

            internal CNCSoftware.Controls.EvaluatorBox DraftAngleEvaluatorBox;

            /// <summary>
            /// Also an expander rather than a check box, filled from ID 11; the same cast rule
            /// applies.
            /// </summary>
            internal CNCSoftware.Controls.AdvancedExpander ThinWallCheckbox;

            internal CNCSoftware.Controls.EvaluatorBox Direction1EvaluatorBox;

            internal CNCSoftware.Controls.EvaluatorBox Direction2EvaluatorBox;

            /// <summary>
            /// Masked text box from a third-party editor library, filled from ID 14.
            /// </summary>
            internal ActiproSoftware.Windows.Controls.Editors.MaskedTextBox PlaneOrientationMaskedTextBox;

            internal System.Windows.Controls.CheckBox PreviewCheckBox;

            internal System.Windows.Controls.CheckBox DoNotCreateModelHistoryCheckBox;

            /// <summary>
            /// Guards against loading the markup twice into the same instance. It is set before
            /// LoadComponent runs, so a repeated or re-entrant InitializeComponent call returns
            /// early. Connect also sets it when it gets an ID it does not recognise.
            /// </summary>
            private bool _contentLoaded;

            /// <summary>
            /// Loading the markup in the constructor means the named fields are assigned before any
            /// caller code runs on a new instance.
            /// </summary>
            public SolidsExtrudeManagerView() {
                InitializeComponent();
            }

            /// <summary>
            /// InitializeComponent
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
            public void InitializeComponent() {
                if (_contentLoaded) {
                    return;
                }
                _contentLoaded = true;
                System.Uri resourceLocater = new System.Uri("/JalnoNor.UI;component/solids/extrude/solidsextrudemanagerview.xaml", System.UriKind.Relative);
                
                #line 1 "..\..\..\..\Solids\Extrude\SolidsExtrudeManagerView.xaml"
                System.Windows.Application.LoadComponent(this, resourceLocater);
                
                #line default
                #line hidden
            }

            /// <summary>
            /// Called by the markup loader during LoadComponent, once for each connected element,
            /// with that element's ID and the created object. The interface is implemented
            /// explicitly, so the method is not part of the control's public members, and the
            /// attribute hides it from editor completion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
                // Each ID from 1 to 16 maps to exactly one field. If an element is retyped or
                // connected elements are reordered in the markup, these cases must change to
                // match, or a cast throws InvalidCastException while the view loads.
                switch (connectionId)
                {
                case 1:
                this.NameTextBox = ((System.Windows.Controls.TextBox)(target));
                return;
                case 2:
                this.OperationCutRadioButton = ((System.Windows.Controls.RadioButton)(target));
                return;
                case 3:
                this.OperationBossRadioButton = ((System.Windows.Controls.RadioButton)(target));
                return;
                case 4:
                // Only the reference is kept; this method attaches no click handler to the button.
                this.SelectTargetBodyButton = ((System.Windows.Controls.Button)(target));
                return;
                case 5:
                this.ChainsListBox = ((System.Windows.Controls.ListBox)(target));
                return;
                case 6:
                this.ExtrudeDistanceEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
                return;
                case 7:
                this.BothDirectionsCheckbox = ((System.Windows.Controls.CheckBox)(target));
                return;
                case 8:
                this.TrimFacesListBox = ((System.Windows.Controls.ListBox)(target));
                return;
                case 9:
                // Casts to the expander type even though the field name says checkbox; ID 9 must
                // carry an expander.
                this.DraftCheckbox = ((CNCSoftware.Controls.AdvancedExpander)(target));
                return;
                case 10:
                this.DraftAngleEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
                return;
                case 11:
                this.ThinWallCheckbox = ((CNCSoftware.Controls.AdvancedExpander)(target));
                return;
                case 12:
                this.Direction1EvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
                return;
                case 13:
                this.Direction2EvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
                return;
                case 14:
                // The editor type here is the only third-party editor in the switch, so its
                // assembly must be loadable when ID 14 is connected.
                this.PlaneOrientationMaskedTextBox = ((ActiproSoftware.Windows.Controls.Editors.MaskedTextBox)(target));
                return;
                case 15:
                this.PreviewCheckBox = ((System.Windows.Controls.CheckBox)(target));
                return;
                case 16:
                this.DoNotCreateModelHistoryCheckBox = ((System.Windows.Controls.CheckBox)(target));
                return;
                }
                // Reached only for IDs outside 1 to 16, because every listed case returns before
                // this point. Known IDs therefore never change the flag here.
                this._contentLoaded = true;
            }
        }
        #pragma warning restore 1591
    }
}
namespace JalnoNor.UI.Solids
{
    namespace Extrude
    {
        /// <summary>
        /// Static-only accessor. The internal constructor keeps code outside the assembly from
        /// creating instances, and all of its state lives in the two static fields.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public class SolidsExtrudeManagerViewToolTips
        {
            /// <summary>
            /// Null until the first read of ResourceManager, then cached for the life of the
            /// process.
            /// </summary>
            private static System.Resources.ResourceManager resourceMan;
            /// <summary>
            /// Null by default. With a null culture, each GetString call resolves against the
            /// current thread's UI culture.
            /// </summary>
            private static System.Globalization.CultureInfo resourceCulture;
            internal SolidsExtrudeManagerViewToolTips()
            {
            }
            /// <summary>
            /// Builds the manager lazily on the first read and returns the same instance on later
            /// reads. Every tooltip property below goes through this getter, so the first tooltip
            /// read from this class also creates the manager.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public static System.Resources.ResourceManager ResourceManager
            {
                get
                {
                    if ((resourceMan == null))
                    {
                        // The base name must match the full name of the embedded resource set in
                        // this class's assembly. If no usable resource set is found, each lookup
                        // throws MissingManifestResourceException instead of returning text.
                        resourceMan = new System.Resources.ResourceManager("JalnoNor.UI.Solids.Extrude.SolidsExtrudeManagerViewToolTips", typeof(SolidsExtrudeManagerViewToolTips).Assembly);
                    }
                    return resourceMan;
                }
            }

            /// <summary>
            /// Static, so setting it changes the language of every later lookup through this class
            /// for all views that read it. Setting it back to null returns to the current UI
            /// culture.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public static System.Globalization.CultureInfo Culture
            {
                get
                {
                    return resourceCulture;
                }
                set
                {
                    resourceCulture = value;
                }
            }
            /// <summary>
            /// Each property does a fresh lookup on every read and caches nothing. A change to
            /// Culture therefore shows on the next read, and a key absent from the resource set
            /// yields null.
            /// </summary>
            public static string AddBossRadioButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("AddBossRadioButton_ToolTip", resourceCulture);
                }
            }

            public static string AddChainsButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("AddChainsButton_ToolTip", resourceCulture);
                }
            }

            public static string AddSelectionButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("AddSelectionButton_ToolTip", resourceCulture);
                }
            }

            public static string AngleTextBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("AngleTextBox_ToolTip", resourceCulture);
                }
            }

            public static string AutoCursorButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("AutoCursorButton_ToolTip", resourceCulture);
                }
            }

            public static string AutomaticallyDetermineOperationTypeCheckBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("AutomaticallyDetermineOperationTypeCheckBox_ToolTip", resourceCulture);
                }
            }

            public static string AutomaticallyPreviewResultsCheckBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("AutomaticallyPreviewResultsCheckBox_ToolTip", resourceCulture);
                }
            }

            /// <summary>
            /// The key spells CheckBox with a capital B, while the view field is
            /// BothDirectionsCheckbox. Lookup matches the key string exactly, so the resource entry
            /// must match this key, not the field name.
            /// </summary>
            public static string BothDirectionsCheckBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("BothDirectionsCheckBox_ToolTip", resourceCulture);
                }
            }

            public static string BothRadioButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("BothRadioButton_ToolTip", resourceCulture);
                }
            }

            public static string CalculateMinimumDistanceCheckBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("CalculateMinimumDistanceCheckBox_ToolTip", resourceCulture);
                }
            }

            public static string ChainsListBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("ChainsListBox_ToolTip", resourceCulture);
                }
            }

            public static string CreateASingleOperationCheckBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("CreateASingleOperationCheckBox_ToolTip", resourceCulture);
                }
            }

            public static string CreateBodyRadioButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("CreateBodyRadioButton_ToolTip", resourceCulture);
                }
            }

            public static string CutBodyRadioButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("CutBodyRadioButton_ToolTip", resourceCulture);
                }
            }

            public static string Direction1RadioButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("Direction1RadioButton_ToolTip", resourceCulture);
                }
            }

            public static string Direction2RadioButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("Direction2RadioButton_ToolTip", resourceCulture);
                }
            }

            public static string DistanceRadioButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("DistanceRadioButton_ToolTip", resourceCulture);
                }
            }

            /// <summary>
            /// The same key name also appears in the fillet tooltip classes. Each class reads its
            /// own resource set, so these texts are independent of those.
            /// </summary>
            public static string DoNotCreateModelHistoryCheckBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("DoNotCreateModelHistoryCheckBox_ToolTip", resourceCulture);
                }
            }

            public static string DraftAdvancedExpander_HeaderToolTip
            {
                get
                {
                    return ResourceManager.GetString("DraftAdvancedExpander_HeaderToolTip", resourceCulture);
                }
            }

            public static string DraftEndsCheckBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("DraftEndsCheckBox_ToolTip", resourceCulture);
                }
            }

            public static string NameTextBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("NameTextBox_ToolTip", resourceCulture);
                }
            }

            public static string PreviewButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("PreviewButton_ToolTip", resourceCulture);
                }
            }

            public static string RechainAllButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("RechainAllButton_ToolTip", resourceCulture);
                }
            }

            public static string ReselectAllButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("ReselectAllButton_ToolTip", resourceCulture);
                }
            }

            public static string ReverseAllButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("ReverseAllButton_ToolTip", resourceCulture);
                }
            }

            public static string ReverseCheckBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("ReverseCheckBox_ToolTip", resourceCulture);
                }
            }

            /// <summary>
            /// The key name lines up with the SelectTargetBodyButton field, but nothing in this
            /// class attaches the text to that control; the markup or other code must read this
            /// property.
            /// </summary>
            public static string SelectTargetBodyButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("SelectTargetBodyButton_ToolTip", resourceCulture);
                }
            }

            public static string SelectVectorButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("SelectVectorButton_ToolTip", resourceCulture);
                }
            }

            public static string SetCPlanePlusButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("SetCPlanePlusButton_ToolTip", resourceCulture);
                }
            }

            public static string SetNormalToChainButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("SetNormalToChainButton_ToolTip", resourceCulture);
                }
            }

            public static string SplitCheckBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("SplitCheckBox_ToolTip", resourceCulture);
                }
            }

            public static string TargetTextBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("TargetTextBox_ToolTip", resourceCulture);
                }
            }

            public static string ThinWallAdvancedExpander_HeaderToolTip
            {
                get
                {
                    return ResourceManager.GetString("ThinWallAdvancedExpander_HeaderToolTip", resourceCulture);
                }
            }

            public static string ThroughAllRadioButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("ThroughAllRadioButton_ToolTip", resourceCulture);
                }
            }

            /// <summary>
            /// Header tooltip for an expander. The key's TrimToFaces wording differs from the
            /// view's TrimFacesListBox field name, so match resources by the key string here.
            /// </summary>
            public static string TrimToFacesAdvancedExpander_HeaderToolTip
            {
                get
                {
                    return ResourceManager.GetString("TrimToFacesAdvancedExpander_HeaderToolTip", resourceCulture);
                }
            }

            public static string TrimToFacesListBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("TrimToFacesListBox_ToolTip", resourceCulture);
                }
            }

            /// <summary>
            /// Like every accessor above, it returns the looked-up string as-is, with no formatting
            /// or arguments.
            /// </summary>
            public static string VectorTextBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("VectorTextBox_ToolTip", resourceCulture);
                }
            }
        }
    }
}
