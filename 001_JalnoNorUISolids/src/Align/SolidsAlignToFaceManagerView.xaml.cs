/*
 * Code-behind for a WPF user control whose whole layout comes from XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalnoNor.UI.Solids.Align
{
    public partial class SolidsAlignToFaceManagerView : UserControl
    {
        public SolidsAlignToFaceManagerView()
        {
            InitializeComponent();
        }
    }
}
