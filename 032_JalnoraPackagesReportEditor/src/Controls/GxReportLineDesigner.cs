/*
 * Restricts resizing of report lines so that a straight line can only be stretched along its own
 * direction.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;

using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;

namespace Jalnora.Packages.ReportEditor.Controls
{
	public class GxReportLineDesigner : XRLineDesigner
	{
		protected override SelectionRules GetSelectionRulesCore()
		{
			SelectionRules rules = base.GetSelectionRulesCore();
			XRLine line = XRControl as XRLine;
			if (line != null)
			{
				if (line.LineDirection == LineDirection.Horizontal)
				{
					// Horizontal lines lose their top and bottom handles, and vertical lines lose
					// their left and right handles; slanted lines keep the base rules.
					rules &= ~(SelectionRules.TopSizeable | SelectionRules.BottomSizeable);
				}
				else if (line.LineDirection == LineDirection.Vertical)
				{
					rules &= ~(SelectionRules.RightSizeable | SelectionRules.LeftSizeable);
				}
			}
			return rules;
		}
	}
}
