using System.Windows.Controls;
using CNCSoftware.Controls;

namespace JalnoNor.UI.Solids.HoleAxis
{
	/// <summary>
	/// Interaction logic for SolidsHoleAxisManagerView.xaml
	/// </summary>
	public partial class SolidsHoleAxisManagerView : UserControl
	{
		/// <summary>
		/// Builds the vector length, hole option, axis extension, color and level inputs from the
		/// XAML.
		/// </summary>
		public SolidsHoleAxisManagerView()
		{
			InitializeComponent();
		}
	}
}
