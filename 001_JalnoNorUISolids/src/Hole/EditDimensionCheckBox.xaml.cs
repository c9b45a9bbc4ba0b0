/*
 * Code-behind whose sole job is loading the control's XAML content.
 */
namespace JalnoNor.UI.Solids.Hole {
  using System.Windows.Controls;

  public partial class EditDimensionCheckBox : UserControl
  {
    public EditDimensionCheckBox() {
      InitializeComponent();
    }

  }
}
