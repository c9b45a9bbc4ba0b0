using CNCSoftware.Controls;
using System.Windows.Controls;

namespace JalnoNor.UI.Solids.Hole
{
	/// <summary>
	/// Interaction logic for StylesTaperView.xaml
	/// </summary>
	public partial class StylesTaperView : UserControl
	{
		/// <summary>
		/// Builds the top diameter box and the angle and bottom diameter choices.
		/// </summary>
		public StylesTaperView()
		{
			InitializeComponent();
		}
	}
}
