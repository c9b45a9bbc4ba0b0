/*
 * Loads a XAML layout from the JalnoNor.UI resources into this user control and keeps three named
 * elements in fields: a list box, a button and an evaluator box. InitializeComponent loads the
 * layout once, and during that load Connect receives ids 1 to 3 and stores each element by cast.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace JalnoNor.UI.Solids.FromSurfaces
{
    public class SolidsFromSurfacesManagerView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
    {
        internal System.Windows.Controls.ListBox SurfacesListBox;
        internal System.Windows.Controls.Button ReselectAllButton;
        internal CNCSoftware.Controls.EvaluatorBox EdgeToleranceEvaluatorBox;
        private bool _contentLoaded;

        public SolidsFromSurfacesManagerView()
        {
            this.InitializeComponent();
        }

        #region InitializeComponent()
        /// <summary>
        /// Returns early once _contentLoaded is set, so calling it again after construction does
        /// nothing.
        /// </summary>
        [DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "8.0.15.0")]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/JalnoNor.UI;component/solids/fromsurfaces/solidsfromsurfacesmanagerview.xaml", System.UriKind.Relative);
            Application.LoadComponent(this, resourceLocater);
        }
        #endregion InitializeComponent()

        #region Connect(int, object)
        /// <summary>
        /// An id whose element does not match its field's type throws InvalidCastException.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "8.0.15.0")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.SurfacesListBox = (System.Windows.Controls.ListBox)target;
                    return;
                case 2:
                    this.ReselectAllButton = (System.Windows.Controls.Button)target;
                    return;
                case 3:
                    this.EdgeToleranceEvaluatorBox = (CNCSoftware.Controls.EvaluatorBox)target;
                    return;
                // Ids other than 1 to 3 assign no field.
                default:
                    this._contentLoaded = true;
                    return;
            }
        }
        #endregion Connect(int, object)
    }
}
