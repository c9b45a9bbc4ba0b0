using CNCSoftware.Controls;
using System.Windows.Controls;

namespace JalnoNor.UI.Solids.Hole
{
	/// <summary>
	/// Interaction logic for StylesSimpleLegacyView.xaml
	/// </summary>
	public partial class StylesSimpleLegacyView : UserControl
	{
		/// <summary>
		/// Builds the diameter box from the XAML; its named field is null until this runs.
		/// </summary>
		public StylesSimpleLegacyView()
		{
			InitializeComponent();
		}
	}
}
