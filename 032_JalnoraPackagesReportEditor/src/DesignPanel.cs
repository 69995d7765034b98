/*
 * Adds Ctrl+mouse-wheel zooming to the report design panel. A qualifying wheel event is consumed
 * and turned into a step of 25 percent per wheel notch, kept within 50 to 800 percent. Every other
 * wheel event goes to the base panel.
 */
using System.Windows.Forms;

using CaldaTro.Common;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UserDesigner;

namespace Jalnora.Packages.ReportEditor
{
	public class DesignPanel : XRDesignPanel
	{
		private ZoomService zoomService;

		/// <summary>
		/// Looks up the zoom service on first use and caches it. It is looked up again while the
		/// lookup keeps returning null.
		/// </summary>
		private ZoomService ZoomService
		{
			get 
			{
				if (zoomService == null)
					zoomService = (ZoomService)GetService(typeof(ZoomService));
				return zoomService;
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			HandledMouseEventArgs he = e as HandledMouseEventArgs;
			if (he != null && (Control.ModifierKeys == Keys.Control) && he.Button == MouseButtons.None && e.Delta != 0)
			{
				ZoomToNextStep(e.Delta);
				he.Handled = true;
			}
			else
				base.OnMouseWheel(e);
		}

		private void ZoomToNextStep(int detents)
		{
			if (ZoomService == null)
				return;
			int curZoom = ZoomService.ZoomFactorInPercents;
			// With the standard notch size of 120, a delta of -240 at 100% gives a multiplier of
			// 2, so the zoom becomes 150%. A delta of 120 lowers the zoom by 25. A partial delta
			// such as 60 rounds to 0, leaving the zoom unchanged.
			int multiplier = -detents / 120;
			int zoom = curZoom + multiplier * 25;
			zoom = System.Math.Min(zoom, 800);
			zoom = System.Math.Max(zoom, 50);
			ZoomService.ZoomFactor = zoom / 100.0f;
		}
	}

}
