/*
 * Code-behind that only calls InitializeComponent to build the control.
 */
namespace JalnoNor.UI.Solids.Hole {
  using System.Windows.Controls;

  public partial class HoleFitComboBox : UserControl
  {
    public HoleFitComboBox() {
      this.InitializeComponent();
    }
  }
}
