using System.Windows.Controls;

namespace JalnoNor.UI.Solids.Hole
{
	/// <summary>
	/// Interaction logic for StylesSimpleView.xaml
	/// </summary>
	public partial class StylesSimpleView : UserControl
	{
		/// <summary>
		/// The XAML holds only an empty grid, so this panel shows no inputs.
		/// </summary>
		public StylesSimpleView()
		{
			InitializeComponent();
		}
	}
}
