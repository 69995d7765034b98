/*
 * Base class for polyline connector shapes that map to serialized Edge records. The Edge
 * constructor copies the edge id into UniqueId. CreateEdge goes the other way: it copies the
 * current points and the UniqueIds of any attached end shapes into a new Edge.
 */
using System;
using System.Drawing.Drawing2D;
using CaldaTro.Common.Parts.Diagram;
using Nevron.Diagram;
using Nevron.GraphicsCore;
using System.Drawing;

namespace Jalnora.Packages.Diagram.Shapes
{
	[Serializable]
	public abstract class LineConnectorShape : NPolylineShape, IConnectorShape
	{
		public LineConnectorShape() : this(new PointF[] { new PointF(0, 0), new PointF(50, 30) })
		{
		}
		/// <summary>
		/// Shared by the other constructors: it turns shadows off and sets an interaction style
		/// with an empty mask.
		/// </summary>
		protected LineConnectorShape(PointF[] points)
		{
			Style.ShadowStyle = new NShadowStyle();
			Style.ShadowStyle.Type = ShadowType.None;
			InteractionStyle = new NInteractionStyle(InteractionStyleMask.None);
		}
		public LineConnectorShape(Edge edge) : this(edge.Points)
		{
			UniqueId = edge.Id;
		}
		
		public override NAbilities Abilities
		{
			get
			{
				NAbilities abilities = base.Abilities;
				// Starts from the base abilities and sets only the None, Print and Export flags to
				// true; every other flag keeps its base value.
				abilities.None = true;
				abilities.Print = true;
				abilities.Export = true;
				return abilities;
			}
		}

		/* SERIALIZATION */
		public virtual Edge CreateEdge()
		{
			Edge edge = new Edge(UniqueId);
			int points = Points.Length;
			edge.Points = new System.Drawing.PointF[points];
			for (int p = 0; p < points; p++)
			{
				edge.Points[p] = Points[p].ToPointF();
			}
			// An end with no attached shape leaves FromNodeId or ToNodeId as the Edge constructor
			// set it, so a free connector keeps only its id and points.
			if (FromShape != null)
			{
				edge.FromNodeId = FromShape.UniqueId;
			}
			if (ToShape != null)
			{
				edge.ToNodeId = ToShape.UniqueId;
			}
			return edge;
		}
	}
}
