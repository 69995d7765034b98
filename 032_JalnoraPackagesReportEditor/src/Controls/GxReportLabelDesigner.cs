/*
 * Designer for report labels that allows in-place editing only when the component is a
 * GxReportLabel whose own AllowInPlaceEditing flag is true. Any other component is refused.
 */
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

using DevExpress.XtraReports.Design;

using Jalnora.Architecture.BL.Framework;
using Jalnora.Packages.ReportEditor.Controls;
namespace Jalnora.Packages.ReportEditor.Controls
{
	public class GxReportLabelDesigner : XRLabelDesigner
	{
		protected override bool AllowInPlaceEditing
		{
			get
			{
				GxReportLabel label = this.Component as GxReportLabel;
				if (label == null)
					return false;
				return label.AllowInPlaceEditing;
			}
		}
	}
}
