/*
 * Each time the popup opens, its name text box gets all text selected and keyboard focus.
 */
namespace JalnoNor.UI.Solids.Hole {
  using System.Windows.Controls.Primitives;

  public partial class EditLibraryPopup : Popup
  {
    public EditLibraryPopup() {
      this.InitializeComponent();
      this.Opened += (sender, e) => this.EditStrNameTextBox.SelectAll();
      this.Opened += (sender, e) => this.EditStrNameTextBox.Focus();
    }
  }
}
