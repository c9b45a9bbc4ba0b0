using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Resources;
using System.Runtime.CompilerServices;

namespace JalnoNor.UI.Solids.Boolean
{
    [CompilerGenerated]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    public class SolidsBooleanManagerViewToolTips
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal SolidsBooleanManagerViewToolTips()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new System.Resources.ResourceManager("JalnoNor.UI.Solids.Boolean.SolidsBooleanManagerViewToolTips", typeof(SolidsBooleanManagerViewToolTips).Assembly);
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

        public static string AddRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("AddRadioButton_ToolTip", resourceCulture);
            }
        }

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

        public static string CommonRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("CommonRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string DoNotCreateModelHistoryCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("DoNotCreateModelHistoryCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string KeepOriginalTargetCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("KeepOriginalTargetCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string KeepOriginalToolCheckBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("KeepOriginalToolCheckBox_ToolTip", resourceCulture);
            }
        }

        public static string MaintainOriginalAttributes_ToolTip
        {
            get
            {
                return ResourceManager.GetString("MaintainOriginalAttributes_ToolTip", resourceCulture);
            }
        }

        public static string NameTextBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("NameTextBox_ToolTip", resourceCulture);
            }
        }

        public static string NonAssociativeAdvancedExpander_ToolTip
        {
            get
            {
                return ResourceManager.GetString("NonAssociativeAdvancedExpander_ToolTip", resourceCulture);
            }
        }

        public static string PreviewButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("PreviewButton_ToolTip", resourceCulture);
            }
        }

        public static string RemoveRadioButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("RemoveRadioButton_ToolTip", resourceCulture);
            }
        }

        public static string ReselectAllButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ReselectAllButton_ToolTip", resourceCulture);
            }
        }

        public static string SelectTargetBodyButton_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SelectTargetBodyButton_ToolTip", resourceCulture);
            }
        }

        public static string TargetTextBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("TargetTextBox_ToolTip", resourceCulture);
            }
        }

        public static string ToolBodiesListBox_ToolTip
        {
            get
            {
                return ResourceManager.GetString("ToolBodiesListBox_ToolTip", resourceCulture);
            }
        }
    }
}
