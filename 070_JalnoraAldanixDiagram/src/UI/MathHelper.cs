/*
 * Projects a point onto the polyline segment nearest to it. The nearest segment is chosen by the
 * point's distance to the infinite line through each pair of consecutive points. The point is then
 * dropped perpendicularly onto that line.
 */
using System;
using System.Drawing;

namespace Jalnora.Aldanix.Diagram.UI
{
	public static class MathHelper
	{
		public static PointF ProjectPointInNearestSegment(PointF[] segmentsPoints, PointF point)
		{
			// Fewer than two points throw InvalidOperationException.
			if(segmentsPoints.Length < 2)
				throw new InvalidOperationException("At least two points are needed to perform this operation.");

			double minDist = Double.MaxValue;
			
			// find nearest start segment point
			int nearestSegmentIndex = 0;
            for (int i = 0; i < segmentsPoints.Length - 1;i++)
			{
                PointF p1 = segmentsPoints[i];
                PointF p2 = segmentsPoints[i + 1];
				double dist;
				// Vertical and horizontal segments use a plain coordinate difference. Other
				// segments use the point-to-line distance for y = m*x + b. Because the comparison
				// is strict, a tie keeps the earlier segment.
				if(p1.X == p2.X)
					dist = Math.Abs(point.X - p1.X);

				else if(p1.Y == p2.Y)
					dist = Math.Abs(point.Y - p1.Y);

				else
				{
                    float m = (p2.Y - p1.Y)/(p2.X - p1.X);
                    float b = p2.Y - m*p2.X;
                    dist = Math.Abs(m*point.X - point.Y + b) / Math.Sqrt((m*m + 1));
				}

				if(dist < minDist)
				{
					minDist = dist;
					nearestSegmentIndex = i;
				}
			}
			
			PointF linkClosePoint1 = segmentsPoints[nearestSegmentIndex];
			PointF linkClosePoint2 = segmentsPoints[nearestSegmentIndex + 1];
            
            double segmentLengthSquared = Math.Pow(linkClosePoint2.X - linkClosePoint1.X,2) + Math.Pow(linkClosePoint2.Y - linkClosePoint1.Y,2);
            // u is the position of the perpendicular foot along the segment and is not clamped, so
            // the result can lie past either endpoint. For example, segment (0,0)-(10,0) and point
            // (5,3) give u = 0.5 and the point (5,0). A zero-length segment gives u = 0, which is
            // its first point.
            double u = segmentLengthSquared == 0 ? 0 : ((point.X - linkClosePoint1.X)*(linkClosePoint2.X - linkClosePoint1.X) + (point.Y - linkClosePoint1.Y)*(linkClosePoint2.Y -	linkClosePoint1.Y))/segmentLengthSquared;
            float xu = (float)(linkClosePoint1.X + u*(linkClosePoint2.X - linkClosePoint1.X));
            float yu = (float)(linkClosePoint1.Y + u*(linkClosePoint2.Y - linkClosePoint1.Y));
			
			return new PointF(xu, yu);
		}
	}
}
