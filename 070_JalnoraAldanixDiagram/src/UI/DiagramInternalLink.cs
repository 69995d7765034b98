/*
 * A Go link that truncates every point to whole numbers before storing it.
 */
using System;
using System.Drawing;

using Northwoods.Go;

namespace Jalnora.Aldanix.Diagram.UI
{
	[Serializable()]
	public class DiagramInternalLink : GoLink
	{
		public override void SetPoint(int i, PointF p)
		{
			// Math.Truncate rounds toward zero, so 12.7 becomes 12 and -3.4 becomes -3.
			p.X = (float) Math.Truncate(p.X);
			p.Y = (float) Math.Truncate(p.Y);
			base.SetPoint(i, p);
		}

		public override void SetPoints(PointF[] points)
		{
			if (points != null )
			{
				// The caller's array is changed in place.
				for (int i = 0; i < points.Length; ++i)
				{
					points[i].X = (float) Math.Truncate(points[i].X);
					points[i].Y = (float) Math.Truncate(points[i].Y);
				}
			}
			base.SetPoints(points);
		}

		public override int AddPoint(PointF p)
		{
			p.X = (float) Math.Truncate(p.X);
			p.Y = (float) Math.Truncate(p.Y);
			return base.AddPoint(p);
		}
	}
}
