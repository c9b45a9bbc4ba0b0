using CNCSoftware.Controls;
using System.Windows.Controls;

namespace JalnoNor.UI.Solids.Hole
{
	/// <summary>
	/// Interaction logic for StylesThreadedView.xaml
	/// </summary>
	public partial class StylesThreadedView : UserControl
	{
		/// <summary>
		/// Builds the thread diameter, direction, extent and pitch inputs; named fields are null
		/// before this.
		/// </summary>
		public StylesThreadedView()
		{
			InitializeComponent();
		}
	}
}
