/*
 * Working copy of one shape during a layout. It holds bounds that layouts translate freely while
 * the shape stays where it is, plus the start location used for animation. Center and PortPoint
 * take the shape's values and add the offset between the item's Location and the shape's Location,
 * so the geometry reflects the planned position. Edge and neighbor lists are fetched from the
 * shape on first use and then cached for the item's lifetime.
 */
using System;
using System.Collections.Generic;
using Nevron.Diagram;
using System.Collections.Generic;
using Nevron.Utility;
using Nevron.GraphicsCore;
using Nevron.Dom;

namespace Jalnora.Packages.Diagram.Layouts
{
    public class LayoutItem
    {
        public LayoutItem(NShape shape)
        {
            Shape = shape;
        }

        private NShape shape;
        public NShape Shape
        {
            get
            {
                return shape;
            }
            set
            {
                shape = value;
                // Assigning a shape resets bounds and start location from that shape, discarding
                // any earlier translation.
                bounds = shape.Bounds;
                startLocation = bounds.Location;
            }
        }

        private NRectangleF bounds;
        public NRectangleF Bounds
        {
            get
            {
                return bounds;
            }
            set
            {
                bounds = value;
            }
        }

        public NPointF Location
        {
            get
            {
                return Bounds.Location;
            }
            set
            {
                // Only the position changes; Width and Height keep the shape's size.
                bounds.Location = value;
            }
        }

        public float Width
        {
            get
            {
                return Bounds.Width;
            }
        }

        public float Height
        {
            get
            {
                return Bounds.Height;
            }
        }

        private NPointF startLocation;
        public NPointF StartLocation
        {
            get
            {
                return startLocation;
            }
            set
            {
                startLocation = value;
            }
        }

        /// <summary>
        /// Both Translate overloads move only the item's bounds, never the shape.
        /// </summary>
        public void Translate(NPointF point)
        {
            this.bounds.Translate(point);
        }

        public void Translate(float dx, float dy)
        {
            this.bounds.Translate(dx, dy);
        }

        public NPointF PortPoint
        {
            get
            {
                // Example: shape at (100,50), item at (130,40), port at (110,60) gives (140,50).
                NPointF result = GetPortPoint(Shape);

                //The differences are added to the port
                result.X += (Location.X - Shape.Location.X);
                result.Y += (Location.Y - Shape.Location.Y);

                return result;
            }
        }

        private NPointF GetPortPoint(NShape shape)
        {
            // The loop returns on its first pass, so only the first port is used; a shape without
            // ports falls back to its center.
            foreach (NPort port in shape.Ports)              
                return port.Location;
            return shape.Center;
        }

        public NPointF Center
        {
            get
            {
                NPointF result = Shape.Center;
                result.X += (Location.X - Shape.Location.X);
                result.Y += (Location.Y - Shape.Location.Y);
                return result;
            }
        }

        public NPointF GetNearestContourLocation(NPointF vectorStart, NPointF vectorEnd)
        {
            NPointFList pl;
            // If the segment does not cross the bounds, for example when both ends lie inside
            // them, the start point is returned. Otherwise the result is the crossing point
            // nearest vectorEnd.
            if (!Bounds.IntersectWith(new NLineSegmentF(vectorStart, vectorEnd), out pl))//It gets the intersection points of the vectorStart to vectorEnd line with the shapes contour
                return vectorStart;
            return pl.GetNearestPoint(vectorEnd);
        }
        
        NNodeList incomingEdges;
        public NNodeList IncomingEdges
        {
            get
            {
                // Filled once, so connectors added after the first access are not seen by this
                // item.
                if (incomingEdges == null)
                    incomingEdges = shape.GetIncomingShapes();
                return incomingEdges;
            }
        }

        NNodeList outgoingEdges;
        public NNodeList OutgoingEdges
        {
            get
            {
                if (outgoingEdges == null)
                    outgoingEdges = shape.GetOutgoingShapes();
                return outgoingEdges;
            }
        }


        public IEnumerable<INNode> AdjacentEdges
        {
            get
            {
                // Incoming edges are yielded before outgoing ones, with no removal of duplicates.
                foreach (INNode edge in IncomingEdges)
                    yield return edge;
                foreach (INNode edge in OutgoingEdges)
                    yield return edge;
            }
        }

        NNodeList sourceShapes;
        public NNodeList SourceShapes
        {
            get
            {
                if (sourceShapes == null)
                    sourceShapes = shape.GetSourceShapes();
                return sourceShapes;
            }
        }

        NNodeList destinationShapes;
        public NNodeList DestinationShapes
        {
            get
            {
                if (destinationShapes == null)
                    destinationShapes = shape.GetDestinationShapes();
                return destinationShapes;
            }
        }

        public IEnumerable<INNode> ConnectedShapes
        {
            get
            {
                // A shape that is both source and destination is yielded twice, and
                // GetConnectedLayoutItems then yields its item twice.
                foreach (INNode node in SourceShapes)
                    yield return node;
                foreach (INNode node in DestinationShapes)
                    yield return node;
            }
        }

        /// <summary>
        /// A value of -1 means Degree has not been computed yet.
        /// </summary>
        private int degree = -1;
        public bool IsConnectedTo(NShape other)
        {
            // Checks neighbor shapes, not connectors; the IsIncomingEdge, IsOutgoingEdge and
            // IsAdjacentEdge methods test connectors instead.
            return SourceShapes.Contains(other) || DestinationShapes.Contains(other);
        }
        public bool IsConnectedTo(LayoutItem other)
        {
            return IsConnectedTo(other.Shape);
        }
        public int Degree
        {
            get
            {
                // Degree counts adjacent edges (incoming plus outgoing), computed once from the
                // cached lists.
                if (degree < 0)
                    degree = IncomingEdges.Count + OutgoingEdges.Count;
                return degree;
            }
        }


        public bool IsIncomingEdge(NShape arrow)
        {
            return IncomingEdges.Contains(arrow);
        }
        

        public bool IsOutgoingEdge(NShape arrow)
        {
            return OutgoingEdges.Contains(arrow);
        }
        

        public bool IsAdjacentEdge(NShape arrow)
        {
            return IsIncomingEdge(arrow) || IsOutgoingEdge(arrow);
        }
    }
}
