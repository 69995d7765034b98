/*
 * Lists a layout part's bands and controls lazily, yielding each band immediately followed by that
 * band's controls in stored order.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Controls;

namespace CaldaTro.Common.Parts.Layout
{
	public class LayoutHelper
	{
		internal static IEnumerable<IGxControl> GetPartControls(LayoutPart layoutPart)
		{
			foreach (IReportBand band in layoutPart.Layout.ReportBands)
			{
				yield return band;
				foreach (IReportComponent element in band.Controls)
				{
					yield return element;
				}
			}
		}
	}
}
