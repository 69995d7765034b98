/*
 * Holds a serializable connection between two diagram nodes: its own id, the ids of the start and
 * end nodes, and the polyline points that trace its route.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Jalnora.Common.Helpers.Kmw;

namespace CaldaTro.Common.Parts.Diagram
{
	[Serializable]
	public class Edge
	{
		Guid id = Guid.Empty;
		List<PointF> points = new List<PointF>();
		Guid fromNodeId = Guid.Empty;
		Guid toNodeId = Guid.Empty;

		public Edge() : this(Guid.Empty) { }

		public Edge(Guid id)
		{
			this.id = id;
		}

		public Guid Id
		{
			get { return id; }
			set { id = value; }
		}

		/// <summary>
		/// The getter returns a new array each time, so changing that array does not alter the
		/// edge. The setter clears the list before adding, so a null value leaves the list empty
		/// and then throws.
		/// </summary>
		public PointF[] Points
		{
			get
			{
				return points.ToArray();
			}
			set
			{
				points.Clear();
				points.AddRange(value);
			}
		}

		public Guid FromNodeId
		{
			get { return fromNodeId; }
			set { fromNodeId = value; }
		}

		public Guid ToNodeId
		{
			get { return toNodeId; }
			set { toNodeId = value; }
		}
	}
}
