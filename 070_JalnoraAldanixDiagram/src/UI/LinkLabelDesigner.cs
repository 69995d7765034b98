using System;
using System.Drawing;
using Northwoods.Go;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Diagram.UI
{
	/// <summary>
	/// Label attached to a link. It is positioned by segment index and percentage along that
	/// segment.
	/// </summary>
	[Serializable]
	public class LinkLabelDesigner : LabelDesigner
	{
        public LinkLabelDesigner()
        {
            // The default segment of -1 is out of range, which selects the middle segment.
            Segment = -1;
            // Link labels sit 20 units above their connection point by default.
            Offset = new SizeF(0, -20);
        }

        /// <summary>
        /// Segment over which this linkLabel is located.
        /// </summary>
        public int Segment {get; set;}
        
        /// <summary>
        /// Percentage along the segment where this linkLabel is located.
        /// </summary>
        public float SegmentPercentage {get; set;}

        /// <summary>
        /// LinkDesigner containing this Label
        /// </summary>
        public DiagramLinkDesigner LinkDesigner
        {
            get { return Parent as DiagramLinkDesigner; }
        }

        /// <summary>
        /// Connection point between the link and this link label.
        /// This is used to position this link label relatively and easily.
        /// </summary>
        public PointF LinkLabelConnectionPoint
        {
            get
            {
                DiagramLinkDesigner linkDesigner = LinkDesigner;
                if(linkDesigner != null && linkDesigner.RealLink != null)
                {
                    GoLink link = linkDesigner.RealLink;
                    int count = link.PointsCount;
                    // A link with fewer than two points has no segment, so the label's own centre
                    // is used.
                    if(count < 2)
                        return Center;

                    int segment = Segment;
                    if(segment < 0 || segment >= count - 1)
                        segment = count/2 - 1;

                    PointF point1 = link.GetPoint(segment);
                    PointF point2 = link.GetPoint(segment + 1);
                    float segmentPercentage = SegmentPercentage;
                    // Linear interpolation where the percentage is 0–100. For example, 50% between
                    // (0,0) and (10,20) gives (5,10).
                    return new PointF(point1.X + (point2.X - point1.X)*segmentPercentage/100, point1.Y + (point2.Y - point1.Y)*segmentPercentage/100);
                }

                else
                    return Center;
            }
        }
    }
}
