using Nevron.Diagram;
using Nevron.Dom;
using Nevron.Utility;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Nevron.Diagram.Shapes;
using Nevron.GraphicsCore;

namespace Jalnora.Packages.Diagram.Layouts
{
    /// <summary>
    /// Iterative spring layout. Nodes repel each other and edges that cross them, connected nodes
    /// attract, and every node is pulled toward the origin.
    /// </summary>
    public class ForceDirectedLayout : Layout
    {
        private static bool doRepulsionAgainstEdges = true;
        private static bool doExtremesOfRepeledEdges = false;
        /// <summary>
        /// If false, connected pairs only attract and never repel.
        /// </summary>
        private static bool doRepelConnected = true;//If true, repulsion is also applied to nodes that are connected by an edge
        private static float desiredDistanceToOrigin = 500;

        Random rand = new Random();

        public ForceDirectedLayout(NDrawingDocument drawingDocument)
            : base(drawingDocument)
        // Base Layout initialization                                    
        {
                      
        }       

        //Newton converted to pixel
        //Determines how drastical shapes look like
        private float newtonToPixel = 1.2f;
        public float NewtonToPixel
        {
            get
            {
                return newtonToPixel;
            }
            set
            {
                newtonToPixel = value;
            }
        }

        // do not allow for nodes to come too closely together:        
        private float minimumDistance = 5.0f;
        public float MinimumDistance
        {
            get
            {
                return minimumDistance;
            }
            set
            {
                minimumDistance = value;
            }
        }

        
        //Repulsion-Related
        
        //This values give objects space between them. If there were no nodes
        //there were really close to each other
        private float adjustRepulsionArrowNode = (float)0.44;

        /// <summary>
        /// Inverse-square repulsion. With repulsion 3000 and distance 10, force is 30, scaled by
        /// the unit direction (dX, dY).
        /// </summary>
        private SizeF GetRepulsionForce(float repulsion, float distance, float dX, float dY)
        {
            float force = repulsion / (distance * distance);
            return new SizeF(force * dX, force * dY);
        }

        private SizeF GetRepulsionForce(float distance, float dX, float dY)
        {
            return GetRepulsionForce(repulsionForce, distance, dX, dY);
        }

        private SizeF GetRepulsionForce(LayoutItem item, LayoutItem neighbor)
        {
            float distance;
            float dX;
            float dY;
            GetVector(item, neighbor, out distance, out dX, out dY);
            return GetRepulsionForce(distance, dX, dY);
        }

        private SizeF GetRepulsionForce(LayoutItem item, NLineSegmentF segment)
        {
            float distance;
            float dX;
            float dY;
            GetVector(item, segment, out distance, out dX, out dY);
            // Edges push with 0.44 of the node repulsion, so 3000 becomes 1320.
            return GetRepulsionForce(repulsionForce * adjustRepulsionArrowNode, distance, dX, dY);
        }

        //This method creates an equivalent line segment to an edge to calculate the repulsion
        private NLineSegmentF GetArrowLineSegment(NShape arrow)
        {
            LayoutItem item1 = GetLayoutItemFromShape(arrow.FromShape);
            LayoutItem item2 = GetLayoutItemFromShape(arrow.ToShape);
            if (item1 == null || item2 == null)
                return new NLineSegmentF(0, 0, 1, 1);
            return new NLineSegmentF(item1.PortPoint, item2.PortPoint);
        }
        
        //Attraction Constants        
        private SizeF GetAttractionForce(float desiredDistance, float distance, float dX, float dY)
        {
            // Grows with distance squared. At distance 200 with desired distance 100 and spring 1,
            // force is 4.
            float force = springForce * (distance * distance) / (desiredDistance * desiredDistance);
            return new SizeF(force * dX, force * dY);
        }

        //This one is used for connected nodes
        private SizeF GetAttractionForce(LayoutItem item, LayoutItem other)
        {
            float distance;
            float dX;
            float dY;
            GetVector(item, other, out distance, out dX, out dY);
            // Ideal distance grows with log2 of the degree. Degree 4 gives 100*(1+2)=300. Degree 0
            // gives Log = -infinity.
            float idealDist = idealDistance * (1 + (float)Math.Log(item.Degree, 2)); //this gives scalability to the ideal force. Ie. it adds space to nodes with bigger degree 

            return GetAttractionForce(idealDist, distance, dX, dY);
        }

        //This one is used for virtualy anchoring the nodes to an specific point(controls de dispersion of the nodes)
        private SizeF GetAttractionToOrigin(LayoutItem layoutItem)
        {
            // A 1x1 shape at (0,0) stands in for the origin anchor.
            LayoutItem imaginaryLayout = new LayoutItem(new NRectangleShape(0, 0, 1, 1));            
            float distance;
            float dX;
            float dY;
            GetVector(layoutItem, imaginaryLayout, out distance, out dX, out dY);

            return GetAttractionForce(desiredDistanceToOrigin, distance, dX, dY);
        }


        //Calculates the movement of a node

        private PointF CalculateMove(LayoutItem layoutItem, LayoutMap map)
        {
            PointF move;            
            
            move = System.Drawing.PointF.Empty;
            //handle the repulsion force by all other graph nodes
            foreach (LayoutItem neighbor in map.GetNeighbors(layoutItem))
            {
                // The subtraction direction assumes GetVector points from the item toward the
                // neighbor, so the push goes away.
                if (doRepelConnected || !layoutItem.IsConnectedTo(neighbor))         
                    move -= GetRepulsionForce(layoutItem, neighbor);
            }
            
           // add repulsion from arrows
            if (doRepulsionAgainstEdges)
            {
                foreach (NShape arrow in this.Connectors)
                {
                    if (!layoutItem.IsAdjacentEdge(arrow))
                    {
                        NLineSegmentF segment = GetArrowLineSegment(arrow);
                        if (layoutItem.Bounds.IntersectsWith(segment))
                            move -= GetRepulsionForce(layoutItem, segment);
                    }
                }
            }

            //add repulsion to extremes of other edges
            if (doExtremesOfRepeledEdges)
            {
                foreach (LayoutItem item in LayoutItems)
                    if (item != layoutItem && !layoutItem.SourceShapes.Contains(item.Shape) && !layoutItem.DestinationShapes.Contains(item.Shape))
                        foreach (NShape arrow in layoutItem.AdjacentEdges)
                        {
                            NLineSegmentF segment = GetArrowLineSegment(arrow);
                            move -= GetRepulsionForce(item, segment);
                        }
            }


            // handle the attraction force between connected nodes         
            foreach (LayoutItem neighbor in GetConnectedLayoutItems(layoutItem))            
                move += GetAttractionForce(layoutItem, neighbor);                      
            move += GetAttractionToOrigin(layoutItem);

            // Summed forces are scaled by NewtonToPixel into a pixel displacement.
            return new PointF(NewtonToPixel * move.X, NewtonToPixel * move.Y);
        }

        /// <summary>
        /// Returns the unit vector from p1 to p2. The distance is never below MinimumDistance, so
        /// the division is never by zero.
        /// </summary>
        private void GetVector(LayoutItem shape, LayoutItem neigh, out float distance, out float dX, out float dY)
        {
            PointF p1;
            PointF p2;
            distance = GetDistance(shape, neigh, out p1, out p2);
            dX = (p2.X - p1.X) / distance;
            dY = (p2.Y - p1.Y) / distance;
        }

        private void GetVector(LayoutItem shape, NLineSegmentF segment, out float distance, out float dX, out float dY)
        {
            PointF p1;
            PointF p2;
            distance = GetDistance(shape, segment, out p1, out p2);
            dX = (p2.X - p1.X) / distance;
            dY = (p2.Y - p1.Y) / distance;
        }

        /// <summary>
        /// Measures between contour points on the line joining the centers. For overlapping shapes,
        /// the points are swapped so the resulting force separates them instead of pulling them
        /// together.
        /// </summary>
        private float GetDistance(LayoutItem shape1, LayoutItem shape2, out PointF p1, out PointF p2)
        {                        
            NPointF center1 = shape1.Center;//Center includes the difference between the desired location and shapes location
            NPointF center2 = shape2.Center;
            NPointF contour1 = shape1.GetNearestContourLocation(center1, center2);
            NPointF contour2 = shape2.GetNearestContourLocation(center2, center1);
            float distance = contour1.Distance(contour2);

            NRectangleF sharedSpace = shape1.Bounds;
            if (!sharedSpace.IntersectsWith(shape2.Bounds) || contour1.Equals(center1) || contour2.Equals(center2))
            {
                p1 = contour1.ToPointF();
                p2 = contour2.ToPointF();
            }
            else
            {
                p2 = contour1.ToPointF();
                p1 = contour2.ToPointF();
            }

            // Clamps overlaps and near contacts to MinimumDistance. This keeps the inverse-square
            // force finite, and coincident points get an arbitrary vertical direction.
            if (shape1.Bounds.IntersectsWith(shape2.Bounds) || distance < MinimumDistance)
            {
                if (distance == 0)
                    p2.Y = p1.Y + MinimumDistance;
                else
                {
                    p2.X = p1.X + MinimumDistance * (p2.X - p1.X) / distance;
                    p2.Y = p1.Y + MinimumDistance * (p2.Y - p1.Y) / distance;
                }
                distance = MinimumDistance;
            }
            return distance;
        }

        /// <summary>
        /// Nearest distance from the item's bounds vertices to the segment. If the shape crosses
        /// the line, the direction is randomized so that a stuck node can leave by either side.
        /// </summary>
        private float GetDistance(LayoutItem shape1, NLineSegmentF line, out PointF p1, out PointF p2)
        {
            float minimumDistanceTointersection = float.MaxValue;
            p1 = shape1.Location.ToPointF();
            p2 = line.StartPoint.ToPointF();
            //Returns min distance between a shape and a line
            //In order to do that, it calculates the 2 points that give the minimum distance, 
            //and actually it gives a nice output: The 2 closest vertexs to the line

            NPointF intersection;
            float distanceToPoint;
            {
                NRectangleF shape = shape1.Bounds;
                
                foreach (NPointF vertex in shape.Vertices)
                {
                    //Calculating the point                                        
                    if (GetDistanceFromPointToSegment(vertex, line.StartPoint, line.EndPoint, out intersection, out distanceToPoint))                        
                        if (distanceToPoint < minimumDistanceTointersection)//Best minimum so far
                        {
                            if (!shape1.Bounds.IntersectsWith(line))//If there's no intersection or collision
                            {
                                p1 = vertex.ToPointF();
                                p2 = intersection.ToPointF();
                            }
                            else//If there's one, we need to determine who Point
                            {
                                if (rand.Next(0, 2) != 1)//Randomizes the order
                                {
                                    p2 = vertex.ToPointF();
                                    p1 = intersection.ToPointF();
                                }
                                else
                                {
                                    p1 = vertex.ToPointF();
                                    p2 = intersection.ToPointF();
                                }
                                float distanceToCenter = shape1.Center.Distance(intersection);
                                if (distanceToCenter < distanceToPoint)//If the shape's center is closer than the vertex
                                    distanceToPoint = distanceToCenter;
                            }
                            minimumDistanceTointersection = distanceToPoint;                            
                        }
                }
                // make sure that the two nodes points are not overlapping
                if (minimumDistanceTointersection < MinimumDistance)
                {
                    // If no vertex projects onto the segment, the minimum stays at MaxValue and
                    // this branch is skipped.
                    if (minimumDistanceTointersection == 0)
                        p2.Y = p1.Y + MinimumDistance;
                    else
                    {
                        p2.X = p1.X + MinimumDistance * (p2.X - p1.X) / minimumDistanceTointersection;
                        p2.Y = p1.Y + MinimumDistance * (p2.Y - p1.Y) / minimumDistanceTointersection;
                    }
                    minimumDistanceTointersection = MinimumDistance;
                }

                return minimumDistanceTointersection;
            }
        }

        /// <summary>
        /// Projects the point onto the segment. alpha is the fraction along it, and it returns
        /// false when the projection falls outside [0,1].
        /// </summary>
        private bool GetDistanceFromPointToSegment(NPointF point, NPointF lineStart, NPointF lineEnd, out NPointF intersection, out float distance)
        {
            intersection = new NPointF();
            distance = 0;
            float lineDistance = lineEnd.Distance(lineStart);
            float alpha =
                ((point.X - lineStart.X) * (lineEnd.X - lineStart.X) +
                (point.Y - lineStart.Y) * (lineEnd.Y - lineStart.Y)) /
                (lineDistance * lineDistance);
            // A zero-length segment makes alpha NaN. Both comparisons are then false, so it is not
            // rejected here.
            if (alpha < 0 || alpha > 1)
                return false;

            intersection.X = lineStart.X + alpha * (lineEnd.X - lineStart.X);
            intersection.Y = lineStart.Y + alpha * (lineEnd.Y - lineStart.Y);
            distance = point.Distance(intersection);
            
            return true;
        }

        private int zoneSize = 150;
        private int neighborExpand = 1;

        private int maxIterations = 400;
        private float threshold = 0.15f; //For stopping the loop faster       
   
        
        //Strength of the spring force, the higher the value
        //the more closer the nodes are gonna go when they're linked together

        // Attraction Vars
        private float springForce = 1;
        
        //Preferrable distance between nodes
        //The higher the value, the more space between nodes they are              
        private float idealDistance = 100;

        // Repulsion Vars
        //Style Var
        //The higher the value, the more switfing between nodes
        private float repulsionForce = 3000;


        // repeat until no node has been moved:        
        public override void DoLayout(NNodeList nodes)
        {
            // Spatial map with cells of 150 units, so repulsion only considers items in nearby
            // zones.
            LayoutMap map = new LayoutMap(LayoutItems, zoneSize, neighborExpand);

            bool stable = true;
            //Main loop
            for (int i = 0; i < maxIterations && stable != false; i++)
            {
                stable = false;
                foreach (LayoutItem layoutItem in LayoutItems)
                {
                    PointF move = CalculateMove(layoutItem, map);
                    // if the move force was of importance, move the node accordingly:
                    // this might put nodes at the same location,otherwise the could get into
                    // a bad loop state in the next run
                    if (move.X > threshold || move.X < -threshold || move.Y > threshold || move.Y < -threshold)
                    {
                        stable = true;
                        // The item is removed and registered again around the translate, so the
                        // map files it under its new zone.
                        map.Remove(layoutItem);//Map the items so it stores only the shapes closest to the selected item
                        layoutItem.Translate(move.X, move.Y);
                        map.Register(layoutItem);
                    }
                }
            }            
        }
    }

}
