namespace JalnoNor.UI.Solids.Hole {
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public class EdgeTreatmentViewToolTips {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal EdgeTreatmentViewToolTips() {
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager {
      get {
        if ((resourceMan == null)) {
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JalnoNor.UI.Solids.Hole.EdgeTreatmentViewToolTips", typeof(EdgeTreatmentViewToolTips).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Globalization.CultureInfo Culture {
      get {
        return resourceCulture;
      }
      set {
        resourceCulture = value;
      }
    }
    
    public static string BottomAngleEvaluatorBox_ToolTip {
      get {
        return ResourceManager.GetString("BottomAngleEvaluatorBox_ToolTip", resourceCulture);
      }
    }
    
    public static string BottomChamferRadioButton_ToolTip {
      get {
        return ResourceManager.GetString("BottomChamferRadioButton_ToolTip", resourceCulture);
      }
    }
    
    public static string BottomDiameterEvaluatorBox_ToolTip {
      get {
        return ResourceManager.GetString("BottomDiameterEvaluatorBox_ToolTip", resourceCulture);
      }
    }
    
    public static string BottomDistanceEvaluatorBox_ToolTip {
      get {
        return ResourceManager.GetString("BottomDistanceEvaluatorBox_ToolTip", resourceCulture);
      }
    }
    
    public static string BottomFilletRadioButton_ToolTip {
      get {
        return ResourceManager.GetString("BottomFilletRadioButton_ToolTip", resourceCulture);
      }
    }
    
    public static string BottomRadiusEvaluatorBox_ToolTip {
      get {
        return ResourceManager.GetString("BottomRadiusEvaluatorBox_ToolTip", resourceCulture);
      }
    }
    
    public static string BottomTreatmentChecked_ToolTip {
      get {
        return ResourceManager.GetString("BottomTreatmentChecked_ToolTip", resourceCulture);
      }
    }
    
    public static string TopAngleEvaluatorBox_ToolTip {
      get {
        return ResourceManager.GetString("TopAngleEvaluatorBox_ToolTip", resourceCulture);
      }
    }
    
    public static string TopChamferRadioButton_ToolTip {
      get {
        return ResourceManager.GetString("TopChamferRadioButton_ToolTip", resourceCulture);
      }
    }
    
    public static string TopDiameterEvaluatorBox_ToolTip {
      get {
        return ResourceManager.GetString("TopDiameterEvaluatorBox_ToolTip", resourceCulture);
      }
    }
    
    public static string TopDistanceEvaluatorBox_ToolTip {
      get {
        return ResourceManager.GetString("TopDistanceEvaluatorBox_ToolTip", resourceCulture);
      }
    }
    
    public static string TopFilletRadioButton_ToolTip {
      get {
        return ResourceManager.GetString("TopFilletRadioButton_ToolTip", resourceCulture);
      }
    }
    
    public static string TopMatchCheckBox_ToolTip {
      get {
        return ResourceManager.GetString("TopMatchCheckBox_ToolTip", resourceCulture);
      }
    }
    
    public static string TopRadiusEvaluatorBox_ToolTip {
      get {
        return ResourceManager.GetString("TopRadiusEvaluatorBox_ToolTip", resourceCulture);
      }
    }
    
    public static string TopTreatmentChecked_ToolTip {
      get {
        return ResourceManager.GetString("TopTreatmentChecked_ToolTip", resourceCulture);
      }
    }
  }
}
