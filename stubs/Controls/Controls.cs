// Stand-ins for the outside WPF control libraries the views use (no package of either is served):
// each derives from the nearest WPF control and adds nothing the views do not use.
namespace CNCSoftware.Controls
{
   /// <summary>Stand-in for the expression-evaluating number box: a text box.</summary>
   public class EvaluatorBox : System.Windows.Controls.TextBox { }

   /// <summary>Stand-in for the numeric text box: a text box.</summary>
   public class EditableDoubleTextBox : System.Windows.Controls.TextBox { }

   /// <summary>Stand-in for the expander with a check box in its header: an expander.</summary>
   public class AdvancedExpander : System.Windows.Controls.Expander
   {
      /// <summary>The header check box's state; binds two-way like CheckBox.IsChecked.</summary>
      public static readonly System.Windows.DependencyProperty IsCheckedProperty = System.Windows.DependencyProperty.Register(
         nameof(IsChecked), typeof(bool), typeof(AdvancedExpander),
         new System.Windows.FrameworkPropertyMetadata(false, System.Windows.FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

      public bool IsChecked
      {
         get { return (bool)GetValue(IsCheckedProperty); }
         set { SetValue(IsCheckedProperty, value); }
      }
   }
}

namespace ActiproSoftware.Windows.Controls.Editors
{
   /// <summary>Stand-in for the masked text editor: a text box.</summary>
   public class MaskedTextBox : System.Windows.Controls.TextBox { }
}
