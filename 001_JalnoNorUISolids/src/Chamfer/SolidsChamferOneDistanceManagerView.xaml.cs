/*
 * Code-behind for a WPF user control whose content is defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalnoNor.UI.Solids.Chamfer
{
    public partial class SolidsChamferOneDistanceManagerView : UserControl
    {
        public SolidsChamferOneDistanceManagerView()
        {
            InitializeComponent();
        }
    }
}
