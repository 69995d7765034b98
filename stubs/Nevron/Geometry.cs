// Stand-in for Nevron Diagram (see Nevron.csproj): points, sizes, rectangles and line segments in document units.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Nevron.GraphicsCore
{
	public struct NPointF
	{
		public float X;
		public float Y;
		public static readonly NPointF Empty = new NPointF(0, 0);
		public NPointF(float x, float y) { X = x; Y = y; }
		public NPointF(PointF p) { X = p.X; Y = p.Y; }
		public bool IsEmpty { get { return X == 0 && Y == 0; } }
		public PointF ToPointF() { return new PointF(X, Y); }
		public float Distance(NPointF other)
		{
			float dx = other.X - X, dy = other.Y - Y;
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}
		public static NPointF operator -(NPointF a, NPointF b) { return new NPointF(a.X - b.X, a.Y - b.Y); }
		public override string ToString() { return "(" + X + ", " + Y + ")"; }
	}

	public struct NSizeF
	{
		public float Width;
		public float Height;
		public NSizeF(float width, float height) { Width = width; Height = height; }
		public static bool operator ==(NSizeF a, NSizeF b) { return a.Width == b.Width && a.Height == b.Height; }
		public static bool operator !=(NSizeF a, NSizeF b) { return !(a == b); }
		public override bool Equals(object obj) { return obj is NSizeF && this == (NSizeF)obj; }
		public override int GetHashCode() { return Width.GetHashCode() ^ Height.GetHashCode(); }
	}

	public struct NSizeL
	{
		public long Width;
		public long Height;
		public NSizeL(long width, long height) { Width = width; Height = height; }
	}

	public struct NLength
	{
		public float Value;
		public NLength(float value) { Value = value; }
	}

	public struct NMargins
	{
		public float Left, Top, Right, Bottom;
		public NMargins(float all) { Left = Top = Right = Bottom = all; }
	}

	public struct NContentAlignment
	{
		public ContentAlignment Alignment;
		public NContentAlignment(ContentAlignment alignment) { Alignment = alignment; }
	}

	public struct NLineSegmentF
	{
		public NPointF StartPoint;
		public NPointF EndPoint;
		public NLineSegmentF(float x1, float y1, float x2, float y2) { StartPoint = new NPointF(x1, y1); EndPoint = new NPointF(x2, y2); }
		public NLineSegmentF(NPointF start, NPointF end) { StartPoint = start; EndPoint = end; }

		/// <summary>Intersection point of two segments, if they cross.</summary>
		internal bool Intersect(NLineSegmentF other, out NPointF point)
		{
			point = NPointF.Empty;
			float d1x = EndPoint.X - StartPoint.X, d1y = EndPoint.Y - StartPoint.Y;
			float d2x = other.EndPoint.X - other.StartPoint.X, d2y = other.EndPoint.Y - other.StartPoint.Y;
			float den = d1x * d2y - d1y * d2x;
			if (den == 0)
				return false;
			float ox = other.StartPoint.X - StartPoint.X, oy = other.StartPoint.Y - StartPoint.Y;
			float t = (ox * d2y - oy * d2x) / den;
			float u = (ox * d1y - oy * d1x) / den;
			if (t < 0 || t > 1 || u < 0 || u > 1)
				return false;
			point = new NPointF(StartPoint.X + t * d1x, StartPoint.Y + t * d1y);
			return true;
		}
	}

	public class NPointFList : List<NPointF>
	{
		public NPointF GetNearestPoint(NPointF point)
		{
			NPointF best = this[0];
			foreach (NPointF p in this)
				if (p.Distance(point) < best.Distance(point))
					best = p;
			return best;
		}
	}

	public struct NRectangleF
	{
		public float X, Y, Width, Height;
		public static readonly NRectangleF Empty = new NRectangleF();
		public NRectangleF(float x, float y, float width, float height) { X = x; Y = y; Width = width; Height = height; }
		public NRectangleF(NPointF location, NSizeF size) : this(location.X, location.Y, size.Width, size.Height) { }
		public float Right { get { return X + Width; } }
		public float Bottom { get { return Y + Height; } }
		public NPointF Location { get { return new NPointF(X, Y); } set { X = value.X; Y = value.Y; } }
		public NPointF Center { get { return new NPointF(X + Width / 2, Y + Height / 2); } }
		public bool IsEmpty { get { return Width <= 0 || Height <= 0; } }
		public NPointF[] Vertices
		{
			get { return new NPointF[] { new NPointF(X, Y), new NPointF(Right, Y), new NPointF(Right, Bottom), new NPointF(X, Bottom) }; }
		}
		public RectangleF ToRectangleF() { return new RectangleF(X, Y, Width, Height); }
		public void Translate(NPointF delta) { X += delta.X; Y += delta.Y; }
		public void Translate(float dx, float dy) { X += dx; Y += dy; }
		public bool Contains(NPointF p) { return p.X >= X && p.X <= Right && p.Y >= Y && p.Y <= Bottom; }
		public bool IntersectsWith(NRectangleF r) { return r.X <= Right && r.Right >= X && r.Y <= Bottom && r.Bottom >= Y; }
		public bool IntersectsWith(NLineSegmentF segment)
		{
			if (Contains(segment.StartPoint) || Contains(segment.EndPoint))
				return true;
			NPointFList points;
			return IntersectWith(segment, out points);
		}
		/// <summary>The points where the segment crosses the rectangle's sides.</summary>
		public bool IntersectWith(NLineSegmentF segment, out NPointFList points)
		{
			points = new NPointFList();
			NPointF[] v = Vertices;
			for (int i = 0; i < 4; i++)
			{
				NPointF p;
				if (segment.Intersect(new NLineSegmentF(v[i], v[(i + 1) % 4]), out p))
					points.Add(p);
			}
			return points.Count > 0;
		}
		public static NRectangleF Union(NRectangleF a, NRectangleF b)
		{
			float x = Math.Min(a.X, b.X), y = Math.Min(a.Y, b.Y);
			return new NRectangleF(x, y, Math.Max(a.Right, b.Right) - x, Math.Max(a.Bottom, b.Bottom) - y);
		}
		public override string ToString() { return "{" + X + ", " + Y + ", " + Width + ", " + Height + "}"; }
	}
}
