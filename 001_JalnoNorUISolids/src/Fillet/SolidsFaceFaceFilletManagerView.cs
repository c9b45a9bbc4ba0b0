/*
 * Loads a XAML layout from the JalnoNor.UI resources into this user control and keeps fifteen of
 * its named elements in fields for the code that drives the form. Construction runs
 * InitializeComponent once, and LoadComponent then calls Connect for the named elements, passing
 * an id from 1 to 15 and the element itself. Besides the name text box, the fields hold three list
 * boxes each paired with a button, three evaluator boxes, three radio buttons and two check boxes.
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
    public class SolidsFaceFaceFilletManagerView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
    {
        internal System.Windows.Controls.TextBox NameTextBox;
        /// <summary>
        /// The three radio buttons are not adjacent in id order: this one is id 2, while the
        /// single-side and double-side ones are ids 12 and 13.
        /// </summary>
        internal System.Windows.Controls.RadioButton OperationTypeRadius_RadioButton;
        /// <summary>
        /// Each list box is followed in id order by its button: ids 3 and 4, 5 and 6, and 10 and
        /// 11.
        /// </summary>
        internal System.Windows.Controls.ListBox Selection1ListBox;
        internal System.Windows.Controls.Button ReselectAllButton;
        internal System.Windows.Controls.ListBox Selection2ListBox;
        internal System.Windows.Controls.Button ReselectAll2Button;
        /// <summary>
        /// Ids 7, 8 and 9 fill the radius, width and ratio evaluator boxes, in that order.
        /// </summary>
        internal CNCSoftware.Controls.EvaluatorBox RadiusEvaluatorBox;
        internal CNCSoftware.Controls.EvaluatorBox WidthEvaluatorBox;
        internal CNCSoftware.Controls.EvaluatorBox RatioEvaluatorBox;
        internal System.Windows.Controls.ListBox EdgesListBox;
        internal System.Windows.Controls.Button ReselectAll3Button;
        internal System.Windows.Controls.RadioButton OperationTypeSingleSide_RadioButton;
        internal System.Windows.Controls.RadioButton OperationTypeDoubleSide_RadioButton;
        internal System.Windows.Controls.CheckBox PreviewCheckBox;
        internal System.Windows.Controls.CheckBox DoNotCreateModelHistoryCheckBox;
        /// <summary>
        /// Guards InitializeComponent: once true, further calls return without loading the layout
        /// again.
        /// </summary>
        private bool _contentLoaded;

        public SolidsFaceFaceFilletManagerView()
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
            System.Uri resourceLocater = new System.Uri("/JalnoNor.UI;component/solids/fillet/solidsfacefacefilletmanagerview.xaml", System.UriKind.Relative);
            Application.LoadComponent(this, resourceLocater);
        }
        #endregion InitializeComponent()

        #region Connect(int, object)
        /// <summary>
        /// A target whose runtime type does not fit the field for its id makes the cast throw
        /// InvalidCastException; for id 12, for example, the target must be a RadioButton.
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
                    this.OperationTypeRadius_RadioButton = (System.Windows.Controls.RadioButton)target;
                    return;
                case 3:
                    this.Selection1ListBox = (System.Windows.Controls.ListBox)target;
                    return;
                case 4:
                    this.ReselectAllButton = (System.Windows.Controls.Button)target;
                    return;
                case 5:
                    this.Selection2ListBox = (System.Windows.Controls.ListBox)target;
                    return;
                case 6:
                    this.ReselectAll2Button = (System.Windows.Controls.Button)target;
                    return;
                case 7:
                    this.RadiusEvaluatorBox = (CNCSoftware.Controls.EvaluatorBox)target;
                    return;
                case 8:
                    this.WidthEvaluatorBox = (CNCSoftware.Controls.EvaluatorBox)target;
                    return;
                case 9:
                    this.RatioEvaluatorBox = (CNCSoftware.Controls.EvaluatorBox)target;
                    return;
                case 10:
                    this.EdgesListBox = (System.Windows.Controls.ListBox)target;
                    return;
                case 11:
                    this.ReselectAll3Button = (System.Windows.Controls.Button)target;
                    return;
                case 12:
                    this.OperationTypeSingleSide_RadioButton = (System.Windows.Controls.RadioButton)target;
                    return;
                case 13:
                    this.OperationTypeDoubleSide_RadioButton = (System.Windows.Controls.RadioButton)target;
                    return;
                case 14:
                    this.PreviewCheckBox = (System.Windows.Controls.CheckBox)target;
                    return;
                case 15:
                    this.DoNotCreateModelHistoryCheckBox = (System.Windows.Controls.CheckBox)target;
                    return;
                // Any id outside 1 to 15 leaves every field unchanged.
                default:
                    this._contentLoaded = true;
                    return;
            }
        }
        #endregion Connect(int, object)
    }
}
