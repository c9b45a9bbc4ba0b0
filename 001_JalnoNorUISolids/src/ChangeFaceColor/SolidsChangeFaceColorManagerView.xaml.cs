/*
 * Code-behind for a WPF user control whose layout comes from XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalnoNor.UI.Solids.ChangeFaceColor
{
    public partial class SolidsChangeFaceColorManagerView : UserControl
    {
        public SolidsChangeFaceColorManagerView()
        {
            InitializeComponent();
        }
    }
}
