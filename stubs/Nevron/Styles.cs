// Stand-in for Nevron Diagram (see Nevron.csproj): the styles a shape, style sheet or document carries (stroke, fill,
// arrowheads, text, shadow, tool tip) and the enums they name; a shape is drawn with its own style, else its style
// sheet's, else the document's.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Nevron.Diagram;

namespace Nevron.GraphicsCore
{
	public enum ArrowheadShape { None, Diamond, FilledTriangle }
	public enum LinePattern { Solid, Dot }
	public enum GradientStyle { Vertical }
	public enum GradientVariant { Variant1 }
	/// <summary>The callers name the no-shadow value both ways.</summary>
	public enum ShadowType { None, NoShadow = None }
	public enum HorzAlign { Left, Center, Right }
	public enum VertAlign { Top, Center, Bottom }
	public enum BridgeShape { Squared }

	public abstract class NStyleBase : ICloneable
	{
		public virtual object Clone() { return MemberwiseClone(); }
	}

	public class NStrokeStyle : NStyleBase
	{
		public Color Color = Color.Black;
		public LinePattern Pattern = LinePattern.Solid;
		public float Width = 1;
		public NStrokeStyle() { }
		public NStrokeStyle(Color color) { Color = color; }
		public Pen CreatePen()
		{
			Pen pen = new Pen(Color, Width);
			if (Pattern == LinePattern.Dot)
				pen.DashStyle = DashStyle.Dot;
			return pen;
		}
	}

	public abstract class NFillStyle : NStyleBase
	{
		/// <summary>The fill's main colour.</summary>
		public Color Diffuse;
		public abstract Brush CreateBrush(RectangleF bounds);
	}

	public class NColorFillStyle : NFillStyle
	{
		public NColorFillStyle(Color color) { Diffuse = color; }
		public override Brush CreateBrush(RectangleF bounds) { return new SolidBrush(Diffuse); }
	}

	public class NGradientFillStyle : NFillStyle
	{
		public GradientStyle Style;
		public GradientVariant Variant;
		public Color BeginColor;
		public NGradientFillStyle(GradientStyle style, GradientVariant variant, Color beginColor, Color endColor)
		{
			Style = style;
			Variant = variant;
			BeginColor = beginColor;
			Diffuse = endColor;
		}
		/// <summary>
		/// Only a vertical linear gradient from BeginColor to Diffuse is drawn, and a bounds with
		/// no width or height falls back to a solid Diffuse brush; Style and Variant are stored but
		/// ignored here, whereas Nevron draws the gradient that the style and variant name.
		/// </summary>
		public override Brush CreateBrush(RectangleF bounds)
		{
			if (bounds.Width <= 0 || bounds.Height <= 0)
				return new SolidBrush(Diffuse);
			return new LinearGradientBrush(bounds, BeginColor, Diffuse, LinearGradientMode.Vertical);
		}
	}

	public class NArrowheadStyle : NStyleBase
	{
		public ArrowheadShape Shape = ArrowheadShape.None;
		public NFillStyle FillStyle = new NColorFillStyle(Color.Black);
		public NStrokeStyle StrokeStyle = new NStrokeStyle(Color.Black);
		public NSizeF Size = new NSizeF(8, 6);
		public override object Clone()
		{
			NArrowheadStyle clone = (NArrowheadStyle)MemberwiseClone();
			clone.FillStyle = FillStyle == null ? null : (NFillStyle)FillStyle.Clone();
			clone.StrokeStyle = StrokeStyle == null ? null : (NStrokeStyle)StrokeStyle.Clone();
			return clone;
		}
	}

	public class NBridgeStyle : NStyleBase
	{
		public BridgeShape Shape;
		public NSizeL Size;
		public NBridgeStyle(BridgeShape shape, NSizeL size) { Shape = shape; Size = size; }
	}

	public class NStringFormatStyle
	{
		public HorzAlign HorzAlign = HorzAlign.Left;
		public VertAlign VertAlign = VertAlign.Top;
	}

	public class NFontStyle
	{
		public Font Font = SystemFonts.DefaultFont;
		public void InitFromFont(Font font) { Font = font; }
	}

	public class NBackplaneStyle
	{
		public bool Visible;
	}

	public class NTextStyle : NStyleBase
	{
		public NStringFormatStyle StringFormatStyle = new NStringFormatStyle();
		public NFontStyle FontStyle = new NFontStyle();
		public NBackplaneStyle BackplaneStyle = new NBackplaneStyle();
	}

	public class NShadowStyle : NStyleBase
	{
		public ShadowType Type;
	}

	public class NStandardFrameStyle : NStyleBase
	{
		public NLength InnerBorderWidth;
		public NLength OuterBorderWidth;
	}

	public class NInteractivityStyle : NStyleBase
	{
		public string Tooltip;
		public NInteractivityStyle(string tooltip) { Tooltip = tooltip; }
	}
}

namespace Nevron.Diagram
{
	using Nevron.GraphicsCore;

	public enum InteractionStyleMask { None, All }

	public class NInteractionStyle
	{
		public InteractionStyleMask Mask;
		public NInteractionStyle(InteractionStyleMask mask) { Mask = mask; }
	}

	/// <summary>Something that carries a style: a shape, a style sheet or the document.</summary>
	public interface INStyleable
	{
		NStyle Style { get; }
	}

	/// <summary>
	/// The styles set on one element; a style left null is taken from the element's style sheet, then from the
	/// document.
	/// </summary>
	public class NStyle
	{
		public NStrokeStyle StrokeStyle;
		public NFillStyle FillStyle;
		public NArrowheadStyle StartArrowheadStyle;
		public NArrowheadStyle EndArrowheadStyle;
		public NBridgeStyle BridgeStyle;
		public NTextStyle TextStyle;
		public NShadowStyle ShadowStyle;
		public NInteractivityStyle InteractivityStyle;

		public static void SetStrokeStyle(INStyleable node, NStrokeStyle style) { node.Style.StrokeStyle = style; }
		public static void SetFillStyle(INStyleable node, NFillStyle style) { node.Style.FillStyle = style; }
		public static void SetStartArrowheadStyle(INStyleable node, NArrowheadStyle style) { node.Style.StartArrowheadStyle = style; }
		public static void SetEndArrowheadStyle(INStyleable node, NArrowheadStyle style) { node.Style.EndArrowheadStyle = style; }
		public static void SetBridgeStyle(INStyleable node, NBridgeStyle style) { node.Style.BridgeStyle = style; }
		public static void SetTextStyle(INStyleable node, NTextStyle style) { node.Style.TextStyle = style; }
		public static void SetInteractivityStyle(INStyleable node, NInteractivityStyle style) { node.Style.InteractivityStyle = style; }
		public static NArrowheadStyle GetEndArrowheadStyle(INStyleable node) { return node.Style.EndArrowheadStyle; }
	}

	public class NBackgroundStyle
	{
		public NStandardFrameStyle FrameStyle;
	}
}
