/*
 * Code-behind for a WPF user control built from XAML.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace JalnoNor.UI.Solids.Boolean
{
    public partial class SolidsBooleanManagerView : UserControl
    {
        public SolidsBooleanManagerView()
        {
            // Without this call the control renders empty.
            InitializeComponent();
        }
    }
}
