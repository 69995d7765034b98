/*
 * Defines the diagram's shape classes on top of Nevron types, and converts between connectors and
 * stored edges. ConnectorShape can be built from an Edge by copying its points and id. CreateEdge
 * goes the other way and also records the ids of the shapes attached at each end. The three frame
 * composites remove their labels and in-place editing when they are created. TransactionAdaptor
 * supplies the shape used for Transaction objects.
 */
using System;

using Nevron.Diagram;
using Nevron.GraphicsCore;
using CaldaTro.Common;
using CaldaTro.Common.Objects;

namespace Jalnora.Packages.Diagram.Shapes
{
	[Serializable]
	public class ConnectorShape : NRoutableConnector, IConnectorShape
	{
		private static RoutableConnectorType defaultConnectorType;

		//Classes initializer
		static ConnectorShape()
		{
		}

		/// <summary>
		/// Gives a default two-point connector running from (0,0) to (50,30).
		/// </summary>
		public ConnectorShape()
			: this(new NPointF[] { new NPointF(0, 0), new NPointF(50, 30) })
		{
		}

		public ConnectorShape(NPointF[] points)
			: base(points)
		{
			this.Style.ShadowStyle = new NShadowStyle();
			this.Style.ShadowStyle.Type = ShadowType.NoShadow;
			this.RerouteAutomatically = RerouteAutomatically.Always;
			this.ConnectorType = ConnectorShape.defaultConnectorType;
			this.Protection = this.Protection;
		}

		/// <summary>
		/// Chains to the array constructor with an empty array to get the shared style setup, then
		/// swaps in the edge's points. For example, a three-point edge yields a three-point
		/// connector whose UniqueId is the edge's Id.
		/// </summary>
		public ConnectorShape(CaldaTro.Common.Parts.Diagram.Edge edge)
			: this(new NPointF[0])
		{
			// Init points
			int pointCount = edge.Points.Length;
			NPointF[] points = new NPointF[pointCount];
			for (int i = 0; i < pointCount; i++)
				points[i] = new NPointF(edge.Points[i]);
			this.Points = points;
			this.UniqueId = edge.Id;
		}

		public virtual CaldaTro.Common.Parts.Diagram.Edge CreateEdge()
		{
			CaldaTro.Common.Parts.Diagram.Edge edge = new CaldaTro.Common.Parts.Diagram.Edge(this.UniqueId);
			int pointCount = this.Points.Length;
			edge.Points = new System.Drawing.PointF[pointCount];
			for (int i = 0; i < pointCount; i++)
				edge.Points[i] = this.Points[i].ToPointF();
			// An end that is not attached leaves FromNodeId or ToNodeId unset on the edge.
			if (this.FromShape != null)
				edge.FromNodeId = this.FromShape.UniqueId;
			if (this.ToShape != null)
				edge.ToNodeId = this.ToShape.UniqueId;
			return edge;
		}
	}

	public class DetailFrameShape : NCompositeShape 
	{
		public DetailFrameShape ()
		{
			// Each frame type makes the same two calls, so no frame shows text labels or accepts
			// in-place editing.
			ShapeUtils.RemoveLabels(this);
			ShapeUtils.DisableInPlaceEdit(this);
		}
	}
	
	public class ExpandedHeaderFrameShape : NCompositeShape
	{
		public ExpandedHeaderFrameShape()
		{
			ShapeUtils.RemoveLabels(this);
			ShapeUtils.DisableInPlaceEdit(this);
		}
	}
	
	public class CollapsedHeaderFrameShape : NCompositeShape
	{
		public CollapsedHeaderFrameShape ()
		{
			ShapeUtils.RemoveLabels(this);
			ShapeUtils.DisableInPlaceEdit(this);
		}
	}

	[Serializable]
	public class RelationLineConnectorShape : LineConnectorShape
	{
		private RelationCardinality relationKind;
		public RelationCardinality RelationKind
		{
			get { return relationKind; }
			set { relationKind = value; }
		}


		public RelationLineConnectorShape() : base()
		{
		}
	}

	public class TransactionAdaptor : KBObjectAdaptor<Transaction>
	{
		protected override KBObjectShape CreateShape(Transaction transaction)
		{
			return new TransactionShape(transaction);
		}
	}

	internal interface IConnectorShape
	{
		CaldaTro.Common.Parts.Diagram.Edge CreateEdge();
	}

	public enum ReferenceChildKind
	{
		None,
		Child,
		Reference,
		ReferenceDouble,
		ReferenceChild,
		ReferenceParent,
		ReferenceDoubleChild
	}
}
