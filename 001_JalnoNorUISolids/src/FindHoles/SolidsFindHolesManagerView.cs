/*
 * Loads a XAML layout from the JalnoNor.UI resources into this user control and keeps eleven named
 * elements in fields. The constructor calls InitializeComponent, whose LoadComponent call invokes
 * Connect for named elements with ids 1 to 11. Connect stores each element by casting it to its
 * field's type. The fields are assigned only through Connect, so any field whose id the layout
 * never supplies stays null.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace JalnoNor.UI.Solids.FindHoles
{
    public class SolidsFindHolesManagerView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
    {
        internal System.Windows.Controls.ListBox EntitiesListBox;
        internal CNCSoftware.Controls.EvaluatorBox MinimumEvaluatorBox;
        internal CNCSoftware.Controls.EvaluatorBox MaximumEvaluatorBox;
        /// <summary>
        /// Ids 4 to 6 and 7 to 9 fill two groups of the same shape, a check box, an evaluator box
        /// and a button, first for associative points and then for plugs.
        /// </summary>
        internal System.Windows.Controls.CheckBox AssociativePointsLevelCheckBox;
        internal CNCSoftware.Controls.EvaluatorBox AssociativePointsLevelEvaluatorBox;
        internal System.Windows.Controls.Button SelectAssociativePointsLevelButton;
        internal System.Windows.Controls.CheckBox PlugsLevelCheckBox;
        internal CNCSoftware.Controls.EvaluatorBox PlugsLevelEvaluatorBox;
        internal System.Windows.Controls.Button SelectPlugsLevelButton;
        /// <summary>
        /// Id 10 fills this check box and id 11 the color button, which ends the id range.
        /// </summary>
        internal System.Windows.Controls.CheckBox PlaceEachPlugOnADifferentLevelCheckBox;
        internal System.Windows.Controls.Button SelectColorButton;
        /// <summary>
        /// Set before the layout loads, so InitializeComponent does its work at most once per
        /// instance, even when the load throws.
        /// </summary>
        private bool _contentLoaded;

        public SolidsFindHolesManagerView()
        {
            this.InitializeComponent();
        }

        #region InitializeComponent()
        [DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "8.0.15.0")]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/JalnoNor.UI;component/solids/findholes/solidsfindholesmanagerview.xaml", System.UriKind.Relative);
            Application.LoadComponent(this, resourceLocater);
        }
        #endregion InitializeComponent()

        #region Connect(int, object)
        /// <summary>
        /// Switches on the id: for example, Connect(8, box) casts box to EvaluatorBox and stores it
        /// in PlugsLevelEvaluatorBox, and a box of any other type throws InvalidCastException.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "8.0.15.0")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.EntitiesListBox = (System.Windows.Controls.ListBox)target;
                    return;
                case 2:
                    this.MinimumEvaluatorBox = (CNCSoftware.Controls.EvaluatorBox)target;
                    return;
                case 3:
                    this.MaximumEvaluatorBox = (CNCSoftware.Controls.EvaluatorBox)target;
                    return;
                case 4:
                    this.AssociativePointsLevelCheckBox = (System.Windows.Controls.CheckBox)target;
                    return;
                case 5:
                    this.AssociativePointsLevelEvaluatorBox = (CNCSoftware.Controls.EvaluatorBox)target;
                    return;
                case 6:
                    this.SelectAssociativePointsLevelButton = (System.Windows.Controls.Button)target;
                    return;
                case 7:
                    this.PlugsLevelCheckBox = (System.Windows.Controls.CheckBox)target;
                    return;
                case 8:
                    this.PlugsLevelEvaluatorBox = (CNCSoftware.Controls.EvaluatorBox)target;
                    return;
                case 9:
                    this.SelectPlugsLevelButton = (System.Windows.Controls.Button)target;
                    return;
                case 10:
                    this.PlaceEachPlugOnADifferentLevelCheckBox = (System.Windows.Controls.CheckBox)target;
                    return;
                case 11:
                    this.SelectColorButton = (System.Windows.Controls.Button)target;
                    return;
                // Ids above 11 or below 1 store nothing.
                default:
                    this._contentLoaded = true;
                    return;
            }
        }
        #endregion Connect(int, object)
    }
}
