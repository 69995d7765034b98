// Stand-in for Nevron Diagram (see Nevron.csproj): the diagram's elements: 2D shapes (rectangles, texts, groups,
// composite boxes), 1D shapes (lines and connectors glued to two shapes, drawn with arrowheads), layers and style
// sheets; each draws itself with its composed style.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Nevron.Dom;
using Nevron.GraphicsCore;

namespace Nevron.Diagram
{
	/// <summary>A 1D shape is a line between two points; a 2D shape (a node of the graph) has a box.</summary>
	public enum ShapeType { Shape1D, Shape2D, Node = Shape2D }
	public enum RerouteAutomatically { Never, Always }
	public enum RoutableConnectorType { }

	/// <summary>What may be done with an element (or, as its Protection, what is refused).</summary>
	public struct NAbilities
	{
		[Flags]
		enum Mask { Print = 1, Export = 2, InplaceEdit = 4, Select = 8, Move = 16, Delete = 32, All = 63 }
		private Mask mask;
		internal static NAbilities All { get { NAbilities a = new NAbilities(); a.mask = Mask.All; return a; } }
		public bool None { get { return mask == 0; } set { if (value) mask = 0; } }
		public bool Print { get { return Get(Mask.Print); } set { Set(Mask.Print, value); } }
		public bool Export { get { return Get(Mask.Export); } set { Set(Mask.Export, value); } }
		public bool InplaceEdit { get { return Get(Mask.InplaceEdit); } set { Set(Mask.InplaceEdit, value); } }
		public bool Select { get { return Get(Mask.Select); } set { Set(Mask.Select, value); } }
		public bool Move { get { return Get(Mask.Move); } set { Set(Mask.Move, value); } }
		public bool Delete { get { return Get(Mask.Delete); } set { Set(Mask.Delete, value); } }
		bool Get(Mask m) { return (mask & m) != 0; }
		void Set(Mask m, bool value) { mask = value ? mask | m : mask & ~m; }
	}

	public class NDiagramElement : NNode, INStyleable
	{
		private NStyle style = new NStyle();
		public NStyle Style { get { return style; } set { style = value ?? new NStyle(); } }
		/// <summary>The abilities refused to the user.</summary>
		public NAbilities Protection { get; set; }
		public string StyleSheetName { get; set; }
		public object Tag { get; set; }

		public NDrawingDocument DrawingDocument { get { return Document as NDrawingDocument; } }
	}

	public class NStyleSheet : NDiagramElement
	{
		public string Name { get; private set; }
		public NStyleSheet(string name) { Name = name; }
	}

	public class NStyleSheetCollection : NNodeCollection
	{
		public NStyleSheet GetStyleSheet(string name)
		{
			foreach (NStyleSheet sheet in this)
				if (sheet.Name == name)
					return sheet;
			return null;
		}
	}

	public class NPort : NNode
	{
		public NPointF Location { get; set; }
	}

	public class NPortCollection : NNodeCollection { }
	public class NLabelCollection : NNodeCollection { }

	public delegate void ShapePaintAction(Graphics g, NDrawingDocument document);

	public class NShape : NDiagramElement, ICloneable
	{
		private NRectangleF bounds = new NRectangleF(0, 0, 50, 50);
		private string text = string.Empty;
		private readonly NLabelCollection labels = new NLabelCollection();
		private readonly NPortCollection ports = new NPortCollection();

		public event NodeEventHandler BoundsChanged;

		public NShape() { Visible = true; }

		public virtual ShapeType ShapeType { get { return ShapeType.Shape2D; } }
		public NLabelCollection Labels { get { return labels; } }
		public NPortCollection Ports { get { return ports; } }
		public bool Visible { get; set; }
		public NContentAlignment PinAlignment { get; set; }
		public NInteractionStyle InteractionStyle { get; set; }
		public virtual NAbilities Abilities { get { return NAbilities.All; } }
		public virtual string Text { get { return text; } set { text = value ?? string.Empty; } }

		public virtual NRectangleF Bounds
		{
			get { return bounds; }
			set { SetBounds(value); }
		}

		protected virtual void SetBounds(NRectangleF value)
		{
			bounds = value;
			OnBoundsChanged();
		}

		protected void OnBoundsChanged()
		{
			if (BoundsChanged != null)
				BoundsChanged(new NNodeEventArgs(this));
			NDrawingDocument document = DrawingDocument;
			if (document != null)
				document.OnShapeBoundsChanged(this);
		}

		public NPointF Location
		{
			get { return Bounds.Location; }
			set { Translate(value.X - Bounds.X, value.Y - Bounds.Y); }
		}
		public float Width { get { return Bounds.Width; } }
		public float Height { get { return Bounds.Height; } }
		public NPointF Center { get { return Bounds.Center; } }

		public virtual void Translate(float dx, float dy)
		{
			if (dx == 0 && dy == 0)
				return;
			NRectangleF b = Bounds;
			b.Translate(dx, dy);
			SetBounds(b);
		}

		/// <summary>For a 1D shape the shapes its ends are glued to; null for a 2D shape.</summary>
		public virtual NShape FromShape { get { return null; } set { } }
		public virtual NShape ToShape { get { return null; } set { } }

		public NNodeList GetIncomingShapes() { return GetConnectors(false); }
		public NNodeList GetOutgoingShapes() { return GetConnectors(true); }

		public NNodeList GetSourceShapes()
		{
			NNodeList result = new NNodeList();
			foreach (NShape link in GetIncomingShapes())
				if (link.FromShape != null)
					result.Add(link.FromShape);
			return result;
		}

		public NNodeList GetDestinationShapes()
		{
			NNodeList result = new NNodeList();
			foreach (NShape link in GetOutgoingShapes())
				if (link.ToShape != null)
					result.Add(link.ToShape);
			return result;
		}

		private NNodeList GetConnectors(bool outgoing)
		{
			NNodeList result = new NNodeList();
			NDocument document = Document;
			if (document == null)
				return result;
			foreach (NShape link in document.Descendants(new NInstanceOfTypeFilter(typeof(NLineShape))))
				if ((outgoing ? link.FromShape : link.ToShape) == this)
					result.Add(link);
			return result;
		}

		public virtual object Clone()
		{
			NShape clone = (NShape)MemberwiseClone();
			clone.UniqueId = Guid.NewGuid();
			clone.ParentNode = null;
			clone.BoundsChanged = null;
			return clone;
		}

		/// <summary>Draws the shape in document coordinates.</summary>
		protected internal virtual void Paint(Graphics g, NDrawingDocument document) { }

		/// <summary>The shape hit at a document point (this shape, or null).</summary>
		protected internal virtual bool HitTest(NPointF point) { return Visible && Bounds.Contains(point); }

		/// <summary>The innermost shape at a document point (this shape or one it holds), or null.</summary>
		protected internal virtual NShape HitTestDeep(NPointF point) { return HitTest(point) ? this : null; }

		/// <summary>A click on the shape; true when the shape handled it (the view then neither selects nor drags).</summary>
		protected internal virtual bool OnClick() { return false; }

		protected void PaintBox(Graphics g, NDrawingDocument document)
		{
			RectangleF r = Bounds.ToRectangleF();
			if (r.Width <= 0 || r.Height <= 0)
				return;
			NFillStyle fill = document.ComposeStyle(this, s => s.FillStyle);
			if (fill != null)
				using (Brush brush = fill.CreateBrush(r))
					g.FillRectangle(brush, r);
			NStrokeStyle stroke = document.ComposeStyle(this, s => s.StrokeStyle) ?? new NStrokeStyle();
			using (Pen pen = stroke.CreatePen())
				g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
		}
	}

	public class NRectangleShape : NShape
	{
		public NRectangleShape(float x, float y, float width, float height) { Bounds = new NRectangleF(x, y, width, height); }
		protected internal override void Paint(Graphics g, NDrawingDocument document) { PaintBox(g, document); }
	}

	/// <summary>A box drawn with its fill and stroke.</summary>
	public class NCompositeShape : NShape
	{
		protected internal override void Paint(Graphics g, NDrawingDocument document) { PaintBox(g, document); }
	}

	public class NTextShape : NShape
	{
		public NTextShape(string text, NPointF location, NSizeF size)
		{
			Text = text;
			Bounds = new NRectangleF(location, size);
		}

		protected internal override void Paint(Graphics g, NDrawingDocument document)
		{
			NTextStyle style = document.ComposeStyle(this, s => s.TextStyle) ?? new NTextStyle();
			if (style.BackplaneStyle.Visible)
				g.FillRectangle(Brushes.White, Bounds.ToRectangleF());
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = ToAlignment(style.StringFormatStyle.HorzAlign == HorzAlign.Center, style.StringFormatStyle.HorzAlign == HorzAlign.Right);
				format.LineAlignment = ToAlignment(style.StringFormatStyle.VertAlign == VertAlign.Center, style.StringFormatStyle.VertAlign == VertAlign.Bottom);
				format.Trimming = StringTrimming.EllipsisCharacter;
				g.DrawString(Text, style.FontStyle.Font, Brushes.Black, Bounds.ToRectangleF(), format);
			}
		}

		private static StringAlignment ToAlignment(bool center, bool far)
		{
			return center ? StringAlignment.Center : far ? StringAlignment.Far : StringAlignment.Near;
		}
	}

	public class NShapeCollection : NNodeCollection { }

	/// <summary>A 2D shape made of child shapes; its box is the union of theirs once UpdateModelBounds runs.</summary>
	public class NGroup : NShape
	{
		private readonly NShapeCollection shapes = new NShapeCollection();

		public NGroup()
		{
			shapes.ParentNode = this;
		}

		public NShapeCollection Shapes { get { return shapes; } }

		protected internal override IEnumerable<NNode> ChildNodes { get { yield return shapes; } }

		public void UpdateModelBounds()
		{
			NRectangleF union = NRectangleF.Empty;
			bool first = true;
			foreach (NShape child in shapes)
			{
				if (!child.Visible)
					continue;
				union = first ? child.Bounds : NRectangleF.Union(union, child.Bounds);
				first = false;
			}
			if (!first)
				base.SetBounds(union);
		}

		public override void Translate(float dx, float dy)
		{
			if (dx == 0 && dy == 0)
				return;
			foreach (NShape child in shapes)
				child.Translate(dx, dy);
			NRectangleF b = Bounds;
			b.Translate(dx, dy);
			base.SetBounds(b);
		}

		public override object Clone()
		{
			NGroup clone = (NGroup)base.Clone();
			typeof(NGroup).GetField("shapes", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(clone, new NShapeCollection());
			clone.shapes.ParentNode = clone;
			foreach (NShape child in shapes)
				clone.shapes.AddChild((NShape)child.Clone());
			return clone;
		}

		protected internal override NShape HitTestDeep(NPointF point)
		{
			if (!Visible)
				return null;
			NShape hit = null;
			foreach (NShape child in shapes)
			{
				NShape childHit = child.HitTestDeep(point);
				if (childHit != null)
					hit = childHit;
			}
			return hit ?? (HitTest(point) ? this : null);
		}

		protected internal override void Paint(Graphics g, NDrawingDocument document)
		{
			foreach (NShape child in shapes)
				if (child.Visible)
					child.Paint(g, document);
		}
	}

	/// <summary>A line through points; glued to shapes, its ends follow them (straight from box to box).</summary>
	public class NLineShape : NShape
	{
		private NPointF[] points = new NPointF[] { new NPointF(0, 0), new NPointF(50, 30) };
		private NShape fromShape;
		private NShape toShape;

		public NLineShape() { }
		public NLineShape(NPointF[] points) { if (points != null && points.Length >= 2) this.points = points; }

		public override ShapeType ShapeType { get { return ShapeType.Shape1D; } }

		public NPointF[] Points
		{
			get { return (NPointF[])points.Clone(); }
			set { points = value != null && value.Length >= 2 ? (NPointF[])value.Clone() : points; OnBoundsChanged(); }
		}
		public NPointF StartPoint { get { return points[0]; } }
		public NPointF EndPoint { get { return points[points.Length - 1]; } }

		public override NRectangleF Bounds
		{
			get
			{
				float x1 = float.MaxValue, y1 = float.MaxValue, x2 = float.MinValue, y2 = float.MinValue;
				foreach (NPointF p in points)
				{
					x1 = Math.Min(x1, p.X); y1 = Math.Min(y1, p.Y); x2 = Math.Max(x2, p.X); y2 = Math.Max(y2, p.Y);
				}
				return new NRectangleF(x1, y1, x2 - x1, y2 - y1);
			}
			set { Translate(value.X - Bounds.X, value.Y - Bounds.Y); }
		}

		public override void Translate(float dx, float dy)
		{
			for (int i = 0; i < points.Length; i++)
				points[i] = new NPointF(points[i].X + dx, points[i].Y + dy);
			OnBoundsChanged();
		}

		public override NShape FromShape { get { return fromShape; } set { fromShape = value; Reroute(); } }
		public override NShape ToShape { get { return toShape; } set { toShape = value; Reroute(); } }

		/// <summary>Puts the ends on the glued shapes' borders, on the line between their centres.</summary>
		internal void Reroute()
		{
			NPointF start = fromShape != null ? fromShape.Center : StartPoint;
			NPointF end = toShape != null ? toShape.Center : EndPoint;
			if (fromShape != null)
				start = BorderPoint(fromShape, start, end);
			if (toShape != null)
				end = BorderPoint(toShape, end, start);
			points = new NPointF[] { start, end };
			OnBoundsChanged();
		}

		private static NPointF BorderPoint(NShape shape, NPointF inside, NPointF outside)
		{
			NPointFList crossings;
			if (shape.Bounds.IntersectWith(new NLineSegmentF(inside, outside), out crossings))
				return crossings.GetNearestPoint(outside);
			return inside;
		}

		/// <summary>
		/// In this stub a line or connector is never hit, so a click on it neither selects nor
		/// drags it. In Nevron Diagram, lines can be picked by clicking on their path.
		/// </summary>
		protected internal override bool HitTest(NPointF point) { return false; }

		protected internal override void Paint(Graphics g, NDrawingDocument document)
		{
			NStrokeStyle stroke = document.ComposeStyle(this, s => s.StrokeStyle) ?? new NStrokeStyle();
			PointF[] pts = Array.ConvertAll(points, p => p.ToPointF());
			using (Pen pen = stroke.CreatePen())
				g.DrawLines(pen, pts);
			PaintArrowhead(g, document.ComposeStyle(this, s => s.StartArrowheadStyle), pts[1], pts[0]);
			PaintArrowhead(g, document.ComposeStyle(this, s => s.EndArrowheadStyle), pts[pts.Length - 2], pts[pts.Length - 1]);
		}

		private static void PaintArrowhead(Graphics g, NArrowheadStyle style, PointF from, PointF tip)
		{
			if (style == null || style.Shape == ArrowheadShape.None)
				return;
			double angle = Math.Atan2(tip.Y - from.Y, tip.X - from.X);
			float length = style.Size.Width, half = style.Size.Height / 2;
			Func<float, float, PointF> at = (along, across) => new PointF(
				(float)(tip.X - along * Math.Cos(angle) - across * Math.Sin(angle)),
				(float)(tip.Y - along * Math.Sin(angle) + across * Math.Cos(angle)));
			PointF[] outline = style.Shape == ArrowheadShape.Diamond
				? new PointF[] { tip, at(length / 2, half), at(length, 0), at(length / 2, -half) }
				: new PointF[] { tip, at(length, half), at(length, -half) };
			if (style.FillStyle != null)
				using (Brush brush = style.FillStyle.CreateBrush(new RectangleF(tip.X - length, tip.Y - length, 2 * length, 2 * length)))
					g.FillPolygon(brush, outline);
			using (Pen pen = (style.StrokeStyle ?? new NStrokeStyle()).CreatePen())
				g.DrawPolygon(pen, outline);
		}
	}

	public class NPolylineShape : NLineShape
	{
		public NPolylineShape() { }
		public NPolylineShape(NPointF[] points) : base(points) { }
	}

	/// <summary>
	/// Here a routable connector reroutes like any line: one straight segment from border to
	/// border. RerouteAutomatically and ConnectorType are only kept, and RoutableConnectorType has
	/// no members. In Nevron Diagram, routable connectors take routes that go around other shapes.
	/// </summary>
	public class NRoutableConnector : NLineShape
	{
		public NRoutableConnector(NPointF[] points) : base(points) { }
		public RerouteAutomatically RerouteAutomatically { get; set; }
		public RoutableConnectorType ConnectorType { get; set; }
	}

	/// <summary>A layer: the top level shapes drawn in their order.</summary>
	public class NLayer : NNodeCollection
	{
	}

	public class NLayerCollection : NNodeCollection { }

	public class NDrawingDataObjectAdaptor
	{
		/// <summary>Whether the dragged data can become a shape of the document.</summary>
		public virtual bool CanAdapt(System.Windows.Forms.IDataObject dataObject) { return false; }
	}

	public static class NFunctions
	{
		/// <summary>The union of the nodes' boxes (a layer's box is that of its shapes); empty when there are none.</summary>
		public static NRectangleF ComputeNodesBounds(NNodeList nodes, NFilter filter)
		{
			NRectangleF result = NRectangleF.Empty;
			bool first = true;
			foreach (INNode node in nodes)
			{
				if (filter != null && !filter.Filter(node))
					continue;
				NRectangleF bounds;
				if (node is NShape)
					bounds = ((NShape)node).Bounds;
				else if (node is NNodeCollection)
				{
					NNodeList children = ((NNodeCollection)node).Children(new NInstanceOfTypeFilter(typeof(NShape)));
					if (children.Count == 0)
						continue;
					bounds = ComputeNodesBounds(children, filter);
				}
				else
					continue;
				result = first ? bounds : NRectangleF.Union(result, bounds);
				first = false;
			}
			return result;
		}
	}
}
