/*
 * Code-behind that only builds the view from its markup.
 */
namespace JalnoNor.UI.Solids.Hole {
  using System.Windows.Controls;


  public partial class LibrarySizeView : UserControl
  {
    public LibrarySizeView() {
      this.InitializeComponent();
    }
  }
}
