/*
 * Code-behind for a WPF user control; its constructor only loads the XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalnoNor.UI.Solids.Chamfer
{
    public partial class SolidsChamferDistanceAndAngleManagerView : UserControl
    {
        public SolidsChamferDistanceAndAngleManagerView()
        {
            InitializeComponent();
        }
    }
}
