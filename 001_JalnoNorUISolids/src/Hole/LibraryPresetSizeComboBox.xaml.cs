/*
 * Code-behind that just loads this control's layout from its markup.
 */
namespace JalnoNor.UI.Solids.Hole {
  using System.Windows.Controls;

  public partial class LibraryPresetSizeComboBox : UserControl
  {
    public LibraryPresetSizeComboBox() {
      this.InitializeComponent();
    }
  }
}
