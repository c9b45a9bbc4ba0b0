/*
 * Backs several fillet option panels with two static tooltip accessors and three user controls.
 * Each tooltip class lazily creates one ResourceManager over its own embedded resource set, and
 * each of its string properties does a fresh lookup of a fixed key using that class's shared
 * Culture value. Each view loads its markup once, from a relative component URI, in its
 * constructor. While loading, the markup loader calls Connect with one numeric ID per connected
 * element, and Connect stores that element into the matching internal field. The views hold no
 * state in common with one another or with the tooltip classes.
 */
using System;
using System.Windows;

namespace JalnoNor.UI.Solids
{
    namespace Fillet
    {
        /// <summary>
        /// Tooltip texts come from a resource set separate from the variable-fillet tooltips below.
        /// Keys that both classes define, such as NameTextBox_ToolTip, can therefore carry
        /// different texts.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public class SolidsFaceFaceFilletManagerViewToolTips
        {
            /// <summary>
            /// Created on the first read of ResourceManager and reused afterward; it is not shared
            /// with the other tooltip class in this file.
            /// </summary>
            private static System.Resources.ResourceManager resourceMan;
            /// <summary>
            /// Null unless a caller sets Culture. With a null culture, lookups fall back to the
            /// current thread's UI culture.
            /// </summary>
            private static System.Globalization.CultureInfo resourceCulture;
            internal SolidsFaceFaceFilletManagerViewToolTips()
            {
            }
            /// <summary>
            /// The null check makes creation lazy. Later reads return the cached instance, so every
            /// property below shares one manager.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public static System.Resources.ResourceManager ResourceManager
            {
                get
                {
                    if ((resourceMan == null))
                    {
                        // The base name must equal the embedded resource set's full name. If it
                        // does not, every property here throws MissingManifestResourceException
                        // when read.
                        resourceMan = new System.Resources.ResourceManager("JalnoNor.UI.Solids.Fillet.SolidsFaceFaceFilletManagerViewToolTips", typeof(SolidsFaceFaceFilletManagerViewToolTips).Assembly);
                    }
                    return resourceMan;
                }
            }

            /// <summary>
            /// Setting this affects only this class's lookups, because the variable-fillet tooltip
            /// class keeps its own culture field.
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
            /// Each accessor reads through ResourceManager on every call. Text therefore follows
            /// the current Culture value, and a missing key returns null rather than throwing.
            /// </summary>
            public static string AddSelectionButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("AddSelectionButton_ToolTip", resourceCulture);
                }
            }

            public static string AutomaticallyPreviewResultsCheckBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("AutomaticallyPreviewResultsCheckBox_ToolTip", resourceCulture);
                }
            }

            public static string ContinuousCurvatureCheckBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("ContinuousCurvatureCheckBox_ToolTip", resourceCulture);
                }
            }

            public static string DoNotCreateModelHistoryCheckBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("DoNotCreateModelHistoryCheckBox_ToolTip", resourceCulture);
                }
            }

            public static string DoubleSidedRadioButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("DoubleSidedRadioButton_ToolTip", resourceCulture);
                }
            }

            /// <summary>
            /// The key is spelled EdgeslistBox with a lowercase l. The lookup is case-sensitive by
            /// default, so the resource entry must use exactly this spelling or the property
            /// returns null.
            /// </summary>
            public static string EdgeslistBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("EdgeslistBox_ToolTip", resourceCulture);
                }
            }

            public static string HelpPointButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("HelpPointButton_ToolTip", resourceCulture);
                }
            }

            public static string HoldLineButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("HoldLineButton_ToolTip", resourceCulture);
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

            public static string PropagateAlongTangenciesCheckBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("PropagateAlongTangenciesCheckBox_ToolTip", resourceCulture);
                }
            }

            /// <summary>
            /// The same key exists in the variable-fillet tooltip class, but it is resolved from
            /// this class's resource set.
            /// </summary>
            public static string RadiusEvaluatorBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("RadiusEvaluatorBox_ToolTip", resourceCulture);
                }
            }

            public static string RadiusRadioButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("RadiusRadioButton_ToolTip", resourceCulture);
                }
            }

            public static string RatioEvaluatorBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("RatioEvaluatorBox_ToolTip", resourceCulture);
                }
            }

            public static string ReselectAllButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("ReselectAllButton_ToolTip", resourceCulture);
                }
            }

            /// <summary>
            /// Selection1listBox and Selection2listBox are two separate keys with the same
            /// lowercase-l spelling; each must exist in the resource set as written.
            /// </summary>
            public static string Selection1listBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("Selection1listBox_ToolTip", resourceCulture);
                }
            }

            public static string Selection2listBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("Selection2listBox_ToolTip", resourceCulture);
                }
            }

            public static string SingleSideRadioButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("SingleSideRadioButton_ToolTip", resourceCulture);
                }
            }

            public static string WidthEvaluatorBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("WidthEvaluatorBox_ToolTip", resourceCulture);
                }
            }

            /// <summary>
            /// Last accessor of this class; it follows the same lookup-per-read rule as the rest.
            /// </summary>
            public static string WidthRadioButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("WidthRadioButton_ToolTip", resourceCulture);
                }
            }
        }
    }
}
namespace JalnoNor.UI.Solids
{
    namespace Fillet
    {
        #pragma warning disable 1591
        /// <summary>
        /// Connects only two elements. Both fields are null until InitializeComponent has run, and
        /// in the markup ID 1 must be an evaluator box and ID 2 a check box.
        /// </summary>
        public class SolidsModifySolidFilletsManagerView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {

            /// <summary>
            /// Named as a double edit box but typed as the evaluator box control; Connect casts ID
            /// 1 to this type.
            /// </summary>
            internal CNCSoftware.Controls.EvaluatorBox RadiusDoubleEditBox;

            internal System.Windows.Controls.CheckBox PreviewCheckBox;

            /// <summary>
            /// Set before LoadComponent so a second InitializeComponent call on this instance
            /// returns early instead of reapplying the markup.
            /// </summary>
            private bool _contentLoaded;

            /// <summary>
            /// Loads and connects the markup at construction, so the two fields are ready once the
            /// constructor returns.
            /// </summary>
            public SolidsModifySolidFilletsManagerView() {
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
                System.Uri resourceLocater = new System.Uri("/JalnoNor.UI;component/solids/fillet/solidsmodifysolidfilletsmanagerview.xaml" +
                        "", System.UriKind.Relative);
                
                #line 1 "..\..\..\..\Solids\Fillet\SolidsModifySolidFilletsManagerView.xaml"
                System.Windows.Application.LoadComponent(this, resourceLocater);
                
                #line default
                #line hidden
            }

            /// <summary>
            /// Invoked by the markup loader for each connected element during LoadComponent. The
            /// explicit interface implementation keeps it off the control's public members.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
                // ID 1 goes to the radius box and ID 2 to the preview check box. Any other ID
                // falls past the switch.
                switch (connectionId)
                {
                case 1:
                this.RadiusDoubleEditBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
                return;
                case 2:
                this.PreviewCheckBox = ((System.Windows.Controls.CheckBox)(target));
                return;
                }
                // Reached only for an ID other than 1 or 2, because both cases return first.
                this._contentLoaded = true;
            }
        }
        #pragma warning restore 1591
    }
}

namespace JalnoNor.UI.Solids
{
    namespace Fillet
    {
        #pragma warning disable 1591
        /// <summary>
        /// Connects a single element, a check box at ID 1, and declares no other control fields.
        /// </summary>
        public class SolidsRemoveSolidFilletsManagerView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {

            /// <summary>
            /// Null until InitializeComponent completes; only connection ID 1 assigns it.
            /// </summary>
            internal System.Windows.Controls.CheckBox CapEndsCheckBox;

            /// <summary>
            /// Prevents the markup from being loaded twice into this instance.
            /// </summary>
            private bool _contentLoaded;

            /// <summary>
            /// Runs the single markup load as part of construction.
            /// </summary>
            public SolidsRemoveSolidFilletsManagerView() {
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
                System.Uri resourceLocater = new System.Uri("/JalnoNor.UI;component/solids/fillet/solidsremovesolidfilletsmanagerview.xaml" +
                        "", System.UriKind.Relative);
                
                #line 1 "..\..\..\..\Solids\Fillet\SolidsRemoveSolidFilletsManagerView.xaml"
                System.Windows.Application.LoadComponent(this, resourceLocater);
                
                #line default
                #line hidden
            }

            /// <summary>
            /// Receives connection callbacks from LoadComponent. This view expects only ID 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
                // Only ID 1 returns early. The cast throws if that element is not a check box.
                switch (connectionId)
                {
                case 1:
                this.CapEndsCheckBox = ((System.Windows.Controls.CheckBox)(target));
                return;
                }
                // Any ID other than 1 lands here and only sets the loaded flag.
                this._contentLoaded = true;
            }
        }
        #pragma warning restore 1591
    }
}

namespace JalnoNor.UI.Solids
{
    namespace Fillet
    {
        #pragma warning disable 1591
        /// <summary>
        /// Nine control fields, each filled from one connection ID between 1 and 9 and null before
        /// InitializeComponent runs.
        /// </summary>
        public class SolidsVariableFilletManagerView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {

            internal System.Windows.Controls.TextBox NameTextBox;

            internal System.Windows.Controls.CheckBox PropagateAlongTangenciesCheckBox;

            /// <summary>
            /// This is the only radio button this view exposes as a field; any other option buttons
            /// in the markup are not reachable from code here.
            /// </summary>
            internal System.Windows.Controls.RadioButton FlowSmoothRadioButton;

            /// <summary>
            /// Combo box from ID 4. Connect stores the reference only, without setting items or a
            /// selected value.
            /// </summary>
            internal System.Windows.Controls.ComboBox OverflowComboBox;

            /// <summary>
            /// The list box from ID 5. The tooltip class below uses SelectionListBox_ToolTip rather
            /// than a key named after this field.
            /// </summary>
            internal System.Windows.Controls.ListBox SolidEntitiesListBox;

            /// <summary>
            /// Button from ID 6. Connect attaches no click handler, so any handling is wired
            /// elsewhere.
            /// </summary>
            internal System.Windows.Controls.Button ReselectAllButton;

            /// <summary>
            /// Evaluator box from ID 7. The tooltip class below has a
            /// DefaultRadiusEvaluatorBox_ToolTip key but none named after this field.
            /// </summary>
            internal CNCSoftware.Controls.EvaluatorBox RadiusEvaluatorBox;

            internal System.Windows.Controls.CheckBox PreviewCheckBox;

            internal System.Windows.Controls.CheckBox DoNotCreateModelHistoryCheckBox;

            /// <summary>
            /// Set before loading so repeated InitializeComponent calls return without reapplying
            /// the markup.
            /// </summary>
            private bool _contentLoaded;

            /// <summary>
            /// Loading in the constructor assigns all nine fields before the caller gets the
            /// instance.
            /// </summary>
            public SolidsVariableFilletManagerView() {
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
                System.Uri resourceLocater = new System.Uri("/JalnoNor.UI;component/solids/fillet/solidsvariablefilletmanagerview.xaml", 
                        System.UriKind.Relative);
                
                #line 1 "..\..\..\..\Solids\Fillet\SolidsVariableFilletManagerView.xaml"
                System.Windows.Application.LoadComponent(this, resourceLocater);
                
                #line default
                #line hidden
            }

            /// <summary>
            /// Called by LoadComponent once for each connected element, with IDs 1 to 9 for this
            /// view.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.15.0")]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
                // Each case casts and stores one element. If the markup's element types or order
                // change, the IDs and casts here must be updated to match, or loading throws
                // InvalidCastException.
                switch (connectionId)
                {
                case 1:
                this.NameTextBox = ((System.Windows.Controls.TextBox)(target));
                return;
                case 2:
                this.PropagateAlongTangenciesCheckBox = ((System.Windows.Controls.CheckBox)(target));
                return;
                case 3:
                this.FlowSmoothRadioButton = ((System.Windows.Controls.RadioButton)(target));
                return;
                case 4:
                this.OverflowComboBox = ((System.Windows.Controls.ComboBox)(target));
                return;
                case 5:
                this.SolidEntitiesListBox = ((System.Windows.Controls.ListBox)(target));
                return;
                case 6:
                this.ReselectAllButton = ((System.Windows.Controls.Button)(target));
                return;
                case 7:
                this.RadiusEvaluatorBox = ((CNCSoftware.Controls.EvaluatorBox)(target));
                return;
                case 8:
                this.PreviewCheckBox = ((System.Windows.Controls.CheckBox)(target));
                return;
                case 9:
                this.DoNotCreateModelHistoryCheckBox = ((System.Windows.Controls.CheckBox)(target));
                return;
                }
                // Reached only when the ID is outside 1 to 9; every listed case returns before
                // this.
                this._contentLoaded = true;
            }
        }
        #pragma warning restore 1591
    }
}
namespace JalnoNor.UI.Solids
{
    namespace Fillet
    {
        /// <summary>
        /// Static accessor over its own embedded resource set, independent of the face-face tooltip
        /// class. The internal constructor prevents instances from outside the assembly.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public class SolidsVariableFilletManagerViewToolTips
        {
            /// <summary>
            /// Null until the first read of ResourceManager, then cached and reused by every
            /// property in this class.
            /// </summary>
            private static System.Resources.ResourceManager resourceMan;
            /// <summary>
            /// Null by default, which makes lookups use the current thread's UI culture.
            /// </summary>
            private static System.Globalization.CultureInfo resourceCulture;
            internal SolidsVariableFilletManagerViewToolTips()
            {
            }
            /// <summary>
            /// Creates the manager once on first access and returns the cached instance on each
            /// later access.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public static System.Resources.ResourceManager ResourceManager
            {
                get
                {
                    if ((resourceMan == null))
                    {
                        // If the base name does not match the embedded resource set's full name,
                        // reading any property of this class throws
                        // MissingManifestResourceException.
                        resourceMan = new System.Resources.ResourceManager("JalnoNor.UI.Solids.Fillet.SolidsVariableFilletManagerViewToolTips", typeof(SolidsVariableFilletManagerViewToolTips).Assembly);
                    }
                    return resourceMan;
                }
            }

            /// <summary>
            /// Static and separate from the other tooltip class's culture, so changing it here does
            /// not affect face-face fillet tooltips.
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
            /// Each property looks up its key on every read with the current Culture, and returns
            /// null if the key is absent.
            /// </summary>
            public static string AddSelectionButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("AddSelectionButton_ToolTip", resourceCulture);
                }
            }

            public static string AutomaticallyPreviewResultsCheckBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("AutomaticallyPreviewResultsCheckBox_ToolTip", resourceCulture);
                }
            }

            public static string CycleButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("CycleButton_ToolTip", resourceCulture);
                }
            }

            /// <summary>
            /// This key does not match the view's RadiusEvaluatorBox field name. The markup must
            /// reference this property for the text to appear on that control.
            /// </summary>
            public static string DefaultRadiusEvaluatorBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("DefaultRadiusEvaluatorBox_ToolTip", resourceCulture);
                }
            }

            public static string DoNotCreateModelHistoryCheckBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("DoNotCreateModelHistoryCheckBox_ToolTip", resourceCulture);
                }
            }

            public static string DynamicButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("DynamicButton_ToolTip", resourceCulture);
                }
            }

            public static string LinearRadioButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("LinearRadioButton_ToolTip", resourceCulture);
                }
            }

            public static string MidpointButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("MidpointButton_ToolTip", resourceCulture);
                }
            }

            public static string NameTextBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("NameTextBox_ToolTip", resourceCulture);
                }
            }

            /// <summary>
            /// The key matches the OverflowComboBox field of the view, but nothing in this class
            /// attaches the text to that control.
            /// </summary>
            public static string OverflowComboBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("OverflowComboBox_ToolTip", resourceCulture);
                }
            }

            public static string PositionButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("PositionButton_ToolTip", resourceCulture);
                }
            }

            public static string PreviewButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("PreviewButton_ToolTip", resourceCulture);
                }
            }

            public static string PropagateAlongTangenciesCheckBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("PropagateAlongTangenciesCheckBox_ToolTip", resourceCulture);
                }
            }

            public static string RemoveVertexButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("RemoveVertexButton_ToolTip", resourceCulture);
                }
            }

            public static string ReselectAllButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("ReselectAllButton_ToolTip", resourceCulture);
                }
            }

            /// <summary>
            /// Key used for the selection list, while the view's list field is named
            /// SolidEntitiesListBox.
            /// </summary>
            public static string SelectionListBox_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("SelectionListBox_ToolTip", resourceCulture);
                }
            }

            public static string SetAllButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("SetAllButton_ToolTip", resourceCulture);
                }
            }

            public static string SingleVertexRadiusButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("SingleVertexRadiusButton_ToolTip", resourceCulture);
                }
            }

            /// <summary>
            /// Last accessor; like the others it returns the stored string unchanged.
            /// </summary>
            public static string SmoothRadioButton_ToolTip
            {
                get
                {
                    return ResourceManager.GetString("SmoothRadioButton_ToolTip", resourceCulture);
                }
            }
        }
    }
}
