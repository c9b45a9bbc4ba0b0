using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Resources;
using System.Runtime.CompilerServices;

namespace JalnoNor.UI.Solids.Chamfer
{
    [CompilerGenerated]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    public class SolidsChamferDistanceAndAngleManagerViewToolTips
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal SolidsChamferDistanceAndAngleManagerViewToolTips()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new System.Resources.ResourceManager("JalnoNor.UI.Solids.Chamfer.SolidsChamferDistanceAndAngleManagerViewToolTips", typeof(SolidsChamferDistanceAndAngleManagerViewToolTips).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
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

        public static string AddSelectionButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("AddSelectionButton_ToolTip", resourceCulture);
            }
        }

        public static string AngleEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("AngleEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string AutomaticallyPreviewResultsCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("AutomaticallyPreviewResultsCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string DistanceEvaluatorBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DistanceEvaluatorBox_ToolTip", resourceCulture);
            }
        }

        public static string DoNotCreateModelHistoryCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DoNotCreateModelHistoryCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string MiteredCornersCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MiteredCornersCheckBox_ToolTip", resourceCulture);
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

        public static string ReselectAllButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ReselectAllButton_ToolTip", resourceCulture);
            }
        }

        public static string SelectionlistBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SelectionlistBox_ToolTip", resourceCulture);
            }
        }

        public static string SwitchAllReferenceFacesButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SwitchAllReferenceFacesButton_ToolTip", resourceCulture);
            }
        }
    }
}
