using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace JalnoNor.UI.Solids.Hole
{
	/// <summary>
	/// Interaction logic for SolidsHoleManagerView.xaml
	/// </summary>
	public partial class SolidsHoleManagerView : System.Windows.Controls.UserControl
	{
		#region private fields

		/// <summary>
		/// Per view, so each new view's name column gets its initial width once.
		/// </summary>
		private bool isNameColumnInitialSizeSet = false;

		#endregion private fields

		#region public constructors

		public SolidsHoleManagerView()
		{
			InitializeComponent();
		}

		#endregion public constructors

		#region private functions

		/// <summary>
		/// Called during the arrange pass to fix the width of the correction column, and to set the initial width of the name column
		/// </summary>
		protected override Size ArrangeOverride(Size arrangeBounds)
		{
			Size returnValue = base.ArrangeOverride(arrangeBounds);

			// set the column width when the windows are actually loading it because the width of verticalscrollbar is not accurate when using the SystemParameters.VerticalScrollBarWidth
			List<Control> allChildren = this.GetAllChildren(this.PresetsListView);

			// Before the template is applied the list has no visual children, so layout is left
			// unchanged until a later pass.
			if (allChildren.Count == 0)
			{
				return returnValue;
			}

			// First() throws if the preset list holds no ScrollViewer; this relies on the ListView
			// template having one once any children exist.
			var scrollViewer = allChildren.OfType<ScrollViewer>().First();

			if (scrollViewer?.Template?.FindName("PART_VerticalScrollBar", scrollViewer) is System.Windows.Controls.Primitives.ScrollBar verticalScrollBar)
			{
				// Keeps the helper grid's right edge 10 units inside the live scrollbar width, so
				// it follows the actual rendered size.
				CorrectionColumnDefinition.Width = new GridLength(10.0 + verticalScrollBar.ActualWidth);
			}

			// The initial width of the name column
			if (isNameColumnInitialSizeSet == false && PresetsListView.ActualWidth > 0d)
			{
				// Example: a 300 wide list with a 17 wide scrollbar leaves 283, so the name column
				// starts at 141.5.
				var tmpValue = PresetsListView.ActualWidth - SystemParameters.VerticalScrollBarWidth;

				NameGridViewColumn.Width = tmpValue * 0.5;

				isNameColumnInitialSizeSet = true;
			}

			return returnValue;
		}

		private List<Control> GetAllChildren(DependencyObject parent)
		{
			var list = new List<Control>();

			for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(parent); i++)
			{
				var child = System.Windows.Media.VisualTreeHelper.GetChild(parent, i);

				if (child is Control control)
				{
					list.Add(control);
				}

				list.AddRange(GetAllChildren(child));
			}

			return list;
		}


		#endregion private functions
	}
}
