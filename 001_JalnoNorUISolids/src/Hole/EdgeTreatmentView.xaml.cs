/*
 * Code-behind that only loads this user control's markup-defined content.
 */
namespace JalnoNor.UI.Solids.Hole {
  using System.Windows.Controls;

  public partial class EdgeTreatmentView : UserControl
  {
    public EdgeTreatmentView() {
      this.InitializeComponent();
    }
  }
}
