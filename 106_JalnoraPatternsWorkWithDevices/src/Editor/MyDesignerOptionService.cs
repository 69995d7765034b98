/*
 * Configures the Windows Forms designer to turn off smart tags and their automatic display, keep
 * in-place editing and snap lines on, and hide the grid.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class MyDesignerOptionService : WindowsFormsDesignerOptionService
	{
		public MyDesignerOptionService()
			: base()
		{
			CompatibilityOptions.UseSmartTags = false;
			CompatibilityOptions.ObjectBoundSmartTagAutoShow = false;
			CompatibilityOptions.EnableInSituEditing = true;
			CompatibilityOptions.UseSnapLines = true;
			CompatibilityOptions.ShowGrid = false;
		}
	}
}
