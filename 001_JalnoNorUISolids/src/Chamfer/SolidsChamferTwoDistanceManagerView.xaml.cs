/*
 * Code-behind for a WPF user control built from XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalnoNor.UI.Solids.Chamfer
{
    public partial class SolidsChamferTwoDistanceManagerView : UserControl
    {
        public SolidsChamferTwoDistanceManagerView()
        {
            // Must run before any named XAML element is touched.
            InitializeComponent();
        }
    }
}
