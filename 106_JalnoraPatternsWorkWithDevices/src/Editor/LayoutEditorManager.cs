using System.Windows.Forms;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Lays out the layout designer's attribute controls: each one's label takes the label width of
	/// the table holding it (the main table when it is in none), so the labels of a table line up.
	/// </summary>
	public class LayoutEditorManager
	{
		public void SetSpacing(AttributeControl control, ILayoutItemContainer mainTable)
		{
			ILayoutTable table = null;
			for (Control parent = control.Parent; parent != null && table == null; parent = parent.Parent)
				table = parent as ILayoutTable;
			if (table == null)
				table = mainTable as ILayoutTable;
			if (table != null && table.LabelWidth > 0)
				control.Component.LabelWidth = (int)table.LabelWidth;
		}
	}
}
