/*
 * Code-behind with no logic beyond loading the control's XAML.
 */
namespace JalnoNor.UI.Solids.Hole {
  using System.Windows.Controls;

  public partial class LibrarySelectionComboBox : UserControl
  {
    public LibrarySelectionComboBox() {
      this.InitializeComponent();
    }

  }
}
