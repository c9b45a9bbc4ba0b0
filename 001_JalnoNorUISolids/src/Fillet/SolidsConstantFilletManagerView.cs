/*
 * Loads a XAML layout from the JalnoNor.UI assembly's resources into this user control and exposes
 * its named controls as fields. The constructor calls InitializeComponent, which runs
 * Application.LoadComponent once. During that load WPF calls Connect with each named element's id,
 * and Connect stores the element in the matching field. Until that load completes, every control
 * field is null.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace JalnoNor.UI.Solids.Fillet
{
    public class SolidsConstantFilletManagerView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Ids 1 to 9 in Connect map to these nine fields in declaration order; for example, id 4
        /// fills OverflowComboBox.
        /// </summary>
        internal System.Windows.Controls.TextBox NameTextBox;
        internal System.Windows.Controls.CheckBox PropagateAlongTangenciesCheckBox;
        internal System.Windows.Controls.CheckBox MiteredCornersCheckBox;
        internal System.Windows.Controls.ComboBox OverflowComboBox;
        internal System.Windows.Controls.ListBox SelectionListBox;
        internal System.Windows.Controls.Button ReselectAllButton;
        internal CNCSoftware.Controls.EvaluatorBox RadiusEvaluatorBox;
        internal System.Windows.Controls.CheckBox PreviewCheckBox;
        internal System.Windows.Controls.CheckBox DoNotCreateModelHistoryCheckBox;
        /// <summary>
        /// Set by InitializeComponent before loading, so a second call returns at once instead of
        /// parsing the layout again.
        /// </summary>
        private bool _contentLoaded;

        public SolidsConstantFilletManagerView()
        {
            this.InitializeComponent();
        }

        #region InitializeComponent()
        /// <summary>
        /// The flag is set before LoadComponent runs, so if the load throws, a later call does not
        /// retry it.
        /// </summary>
        [DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "8.0.15.0")]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/JalnoNor.UI;component/solids/fillet/solidsconstantfilletmanagerview.xaml", System.UriKind.Relative);
            Application.LoadComponent(this, resourceLocater);
        }
        #endregion InitializeComponent()

        #region Connect(int, object)
        /// <summary>
        /// Each case casts target to its field's type, so an id paired with a different kind of
        /// element throws InvalidCastException rather than leaving the field null.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "8.0.15.0")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.NameTextBox = (System.Windows.Controls.TextBox)target;
                    return;
                case 2:
                    this.PropagateAlongTangenciesCheckBox = (System.Windows.Controls.CheckBox)target;
                    return;
                case 3:
                    this.MiteredCornersCheckBox = (System.Windows.Controls.CheckBox)target;
                    return;
                case 4:
                    this.OverflowComboBox = (System.Windows.Controls.ComboBox)target;
                    return;
                case 5:
                    this.SelectionListBox = (System.Windows.Controls.ListBox)target;
                    return;
                case 6:
                    this.ReselectAllButton = (System.Windows.Controls.Button)target;
                    return;
                case 7:
                    this.RadiusEvaluatorBox = (CNCSoftware.Controls.EvaluatorBox)target;
                    return;
                case 8:
                    this.PreviewCheckBox = (System.Windows.Controls.CheckBox)target;
                    return;
                case 9:
                    this.DoNotCreateModelHistoryCheckBox = (System.Windows.Controls.CheckBox)target;
                    return;
                // Ids with no case store nothing; they only set the loaded flag again.
                default:
                    this._contentLoaded = true;
                    return;
            }
        }
        #endregion Connect(int, object)
    }
}
