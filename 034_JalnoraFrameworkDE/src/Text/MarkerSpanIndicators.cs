/*
 * Provides four SyntaxEditor span indicators (syntax error, breakpoint, current line and a generic
 * one) that each carry an IMarker. Every constructor stores a clone of the marker in Tag, and the
 * Marker property reads it back, which is how IMarkerContainer exposes the marker from any of the
 * four types. For drawing, a marker that is an ICustomMarker with HasCustomMarkerIndicator paints
 * itself into the given bounds; otherwise the base indicator draws. Any MarkerStyle colour that is
 * not Color.Empty replaces the indicator's default colour, and a BorderColor adds a large-dash
 * square border.
 */
using System.Drawing;
using Jalnora.Architecture.UI.Framework.Editors;
using ActiproSoftware.SyntaxEditor;

namespace Jalnora.FrameworkDE.Text
{
	/// <summary>
	/// Lets callers read the marker from an indicator without knowing which of the four indicator
	/// types it is.
	/// </summary>
	public interface IMarkerContainer
	{
		IMarker Marker { get; }
	}

	public class MarkerSyntaxErrorSpanIndicator : SyntaxErrorSpanIndicator, IMarkerContainer
	{
		/// <summary>
		/// Returns null if Tag holds anything other than an IMarker.
		/// </summary>
		public IMarker Marker
		{
			get { return this.Tag as IMarker; }
		}

		public MarkerSyntaxErrorSpanIndicator(IMarker marker)
		{
			// The marker must not be null because Clone is called on it; Marker then returns this
			// clone, not the caller's instance.
			this.Tag = marker.Clone();
		}

		/// <summary>
		/// Draws the marker's own indicator when it has one; otherwise the base error glyph is
		/// drawn.
		/// </summary>
		public override void DrawGlyph(System.Windows.Forms.PaintEventArgs e, System.Drawing.Rectangle bounds)
		{
			ICustomMarker customMarker = this.Marker as ICustomMarker;
			if ((customMarker != null) && (customMarker.HasCustomMarkerIndicator))
				customMarker.DrawMarkerIndicator(e.Graphics, bounds);
			else
				base.DrawGlyph(e, bounds);
		}

		/// <summary>
		/// Base adornments are applied first, and a border is added only when the style sets a
		/// BorderColor.
		/// </summary>
		protected override void ApplyHighlightingStyleAdornments(HighlightingStyleResolver resolver)
		{
			base.ApplyHighlightingStyleAdornments(resolver);
			IMarker marker = this.Marker;
			if ((marker != null) && (marker.MarkerStyle != null) && (marker.MarkerStyle.BorderColor != Color.Empty))
				resolver.ApplyBorder(marker.MarkerStyle.BorderColor, HighlightingStyleLineStyle.LargeDash, HighlightingStyleBorderCornerStyle.Square);
		}
		/// <summary>
		/// Each colour is set on its own, so a style with only BackColor keeps the base foreground
		/// colour.
		/// </summary>
		protected override void ApplyHighlightingStyleColors(HighlightingStyleResolver resolver)
		{
			base.ApplyHighlightingStyleColors(resolver);
			IMarker marker = this.Marker;
			if ((marker != null) && (marker.MarkerStyle != null))
			{
				if (marker.MarkerStyle.BackColor != Color.Empty)
					resolver.SetBackColor(marker.MarkerStyle.BackColor);
				if (marker.MarkerStyle.ForeColor != Color.Empty)
					resolver.SetForeColor(marker.MarkerStyle.ForeColor);
			}
		}

		/// <summary>
		/// Uses the same choice as DrawGlyph, but for the marks drawn over the text span.
		/// </summary>
		protected override void DrawMarks(System.Windows.Forms.PaintEventArgs e, ActiproSoftware.SyntaxEditor.EditorView view, System.Drawing.Rectangle bounds, int displayLineIndex, ActiproSoftware.SyntaxEditor.TextRange textRange)
		{
			ICustomMarker customMarker = this.Marker as ICustomMarker;
			if ((customMarker != null) && (customMarker.HasCustomMarkerIndicator))
				customMarker.DrawMarkerIndicator(e.Graphics, bounds);
			else
				base.DrawMarks(e, view, bounds, displayLineIndex, textRange);
		}
	}

	public class MarkerBreakpointSpanIndicator : BreakpointSpanIndicator, IMarkerContainer
	{
		public IMarker Marker
		{
			get { return this.Tag as IMarker; }
		}

		/// <summary>
		/// The base constructor gets the marker name and two default colours, Color.White and RGB
		/// 150, 58, 70; MarkerStyle colours replace them when they are set.
		/// </summary>
		public MarkerBreakpointSpanIndicator(IMarker marker) : 
				base(marker.Name, Color.White, Color.FromArgb(150, 58, 70))
		{
			this.Tag = marker.Clone();

			// Reads the marker back through Tag so that styling and state come from the stored
			// clone.
			IMarker m = this.Marker;
			if (m != null)
			{
				if (m.MarkerStyle != null)
				{
					if (m.MarkerStyle.BackColor != Color.Empty)
						this.BackColor = m.MarkerStyle.BackColor;
					if (m.MarkerStyle.ForeColor != Color.Empty)
						this.ForeColor = m.MarkerStyle.ForeColor;
				}
				// Assigns through the new Enabled setter, which also writes the value back to the
				// clone.
				IStateMarker statem = m as IStateMarker;
				if (statem != null)
					this.Enabled = statem.Enabled;
			}
		}

		/// <summary>
		/// Hides the base Enabled with new, so the sync with the stored IStateMarker happens only
		/// when the property is set through this type; a base-type reference skips it.
		/// </summary>
		public new bool Enabled
		{
			get { return base.Enabled; }
			set 
			{ 
				base.Enabled = value;
				IStateMarker sm = this.Marker as IStateMarker;
				if (sm != null)
					sm.Enabled = value;
			}
		}
		
		public override void DrawGlyph(System.Windows.Forms.PaintEventArgs e, System.Drawing.Rectangle bounds)
		{
			ICustomMarker customMarker = this.Marker as ICustomMarker;
			if ((customMarker != null) && (customMarker.HasCustomMarkerIndicator))
				customMarker.DrawMarkerIndicator(e.Graphics, bounds);
			else
				base.DrawGlyph(e, bounds);
		}

		/// <summary>
		/// There is no colour override in this class; its colours come from BackColor and ForeColor
		/// set in the constructor.
		/// </summary>
		protected override void ApplyHighlightingStyleAdornments(HighlightingStyleResolver resolver)
		{
			base.ApplyHighlightingStyleAdornments(resolver);
			IMarker marker = this.Marker;
			if ((marker != null) && (marker.MarkerStyle != null) && (marker.MarkerStyle.BorderColor != Color.Empty))
				resolver.ApplyBorder(marker.MarkerStyle.BorderColor, HighlightingStyleLineStyle.LargeDash, HighlightingStyleBorderCornerStyle.Square);
		}

		protected override void DrawMarks(System.Windows.Forms.PaintEventArgs e, ActiproSoftware.SyntaxEditor.EditorView view, System.Drawing.Rectangle bounds, int displayLineIndex, ActiproSoftware.SyntaxEditor.TextRange textRange)
		{
			ICustomMarker customMarker = this.Marker as ICustomMarker;
			if ((customMarker != null) && (customMarker.HasCustomMarkerIndicator))
				customMarker.DrawMarkerIndicator(e.Graphics, bounds);
			else
				base.DrawMarks(e, view, bounds, displayLineIndex, textRange);
		}
	}

	public class MarkerCurrentLineSpanIndicator : CurrentStatementSpanIndicator, IMarkerContainer
	{
		public IMarker Marker
		{
			get { return this.Tag as IMarker; }
		}

		/// <summary>
		/// Defaults are Color.Black and Color.Yellow; unlike the breakpoint indicator, it copies no
		/// enabled state.
		/// </summary>
		public MarkerCurrentLineSpanIndicator(IMarker marker) :
			   base(marker.Name, Color.Black, Color.Yellow)
		{
			this.Tag = marker.Clone();

			IMarker m = this.Marker;
			if ((m != null) && (m.MarkerStyle != null))
			{
				if (m.MarkerStyle.BackColor != Color.Empty)
					this.BackColor = m.MarkerStyle.BackColor;
				if (m.MarkerStyle.ForeColor != Color.Empty)
					this.ForeColor = m.MarkerStyle.ForeColor;
			}
		}
				
		public override void DrawGlyph(System.Windows.Forms.PaintEventArgs e, System.Drawing.Rectangle bounds)
		{
			ICustomMarker customMarker = this.Marker as ICustomMarker;
			if ((customMarker != null) && (customMarker.HasCustomMarkerIndicator))
				customMarker.DrawMarkerIndicator(e.Graphics, bounds);
			else
				base.DrawGlyph(e, bounds);
		}

		protected override void ApplyHighlightingStyleAdornments(HighlightingStyleResolver resolver)
		{
			base.ApplyHighlightingStyleAdornments(resolver);
			IMarker marker = this.Marker;
			if ((marker != null) && (marker.MarkerStyle != null) && (marker.MarkerStyle.BorderColor != Color.Empty))
				resolver.ApplyBorder(marker.MarkerStyle.BorderColor, HighlightingStyleLineStyle.LargeDash, HighlightingStyleBorderCornerStyle.Square);
		}

		protected override void DrawMarks(System.Windows.Forms.PaintEventArgs e, ActiproSoftware.SyntaxEditor.EditorView view, System.Drawing.Rectangle bounds, int displayLineIndex, ActiproSoftware.SyntaxEditor.TextRange textRange)
		{
			ICustomMarker customMarker = this.Marker as ICustomMarker;
			if ((customMarker != null) && (customMarker.HasCustomMarkerIndicator))
				customMarker.DrawMarkerIndicator(e.Graphics, bounds);
			else
				base.DrawMarks(e, view, bounds, displayLineIndex, textRange);
		}
	}

	public class MarkerCustomSpanIndicator : SpanIndicator, IMarkerContainer
	{
		public IMarker Marker
		{
			get { return this.Tag as IMarker; }
		}

		/// <summary>
		/// A plain span indicator named after the marker, with no default colours of its own.
		/// </summary>
		public MarkerCustomSpanIndicator(IMarker marker) : base(marker.Name)
		{
			this.Tag = marker.Clone();
		}

		/// <summary>
		/// Always reports no font change, so marker styling can change colours and borders but
		/// never the font.
		/// </summary>
		public override bool HasFontChange
		{
			get
			{
				return false;
			}
		}

		public override void DrawGlyph(System.Windows.Forms.PaintEventArgs e, System.Drawing.Rectangle bounds)
		{
			ICustomMarker customMarker = this.Marker as ICustomMarker;
			if ((customMarker != null) && (customMarker.HasCustomMarkerIndicator))
				customMarker.DrawMarkerIndicator(e.Graphics, bounds);
			else
				base.DrawGlyph(e, bounds);
		}

		/// <summary>
		/// Reports a glyph when the marker draws its own indicator, even if the base indicator has
		/// none, so that DrawGlyph is reached.
		/// </summary>
		public override bool HasGlyph
		{
			get 
			{
				ICustomMarker customMarker = this.Marker as ICustomMarker;
				return (((customMarker != null) && (customMarker.HasCustomMarkerIndicator)) || base.HasGlyph);
			}
		}

		protected override void ApplyHighlightingStyleAdornments(HighlightingStyleResolver resolver)
		{
			base.ApplyHighlightingStyleAdornments(resolver);
			IMarker marker = this.Marker;
			if ((marker != null) && (marker.MarkerStyle != null) && (marker.MarkerStyle.BorderColor != Color.Empty))
				resolver.ApplyBorder(marker.MarkerStyle.BorderColor, HighlightingStyleLineStyle.LargeDash, HighlightingStyleBorderCornerStyle.Square);
		}
		/// <summary>
		/// Same colour rule as the error indicator: base colours first, then any non-empty style
		/// colour on top.
		/// </summary>
		protected override void ApplyHighlightingStyleColors(HighlightingStyleResolver resolver)
		{
			base.ApplyHighlightingStyleColors(resolver);
			IMarker marker = this.Marker;
			if ((marker != null) && (marker.MarkerStyle != null))
			{
				if (marker.MarkerStyle.BackColor != Color.Empty)
					resolver.SetBackColor(marker.MarkerStyle.BackColor);
				if (marker.MarkerStyle.ForeColor != Color.Empty)
					resolver.SetForeColor(marker.MarkerStyle.ForeColor);
			}
		}
		
		/// <summary>
		/// When the marker draws its own indicator, the base marks are skipped entirely and not
		/// drawn underneath.
		/// </summary>
		protected override void DrawMarks(System.Windows.Forms.PaintEventArgs e, ActiproSoftware.SyntaxEditor.EditorView view, System.Drawing.Rectangle bounds, int displayLineIndex, ActiproSoftware.SyntaxEditor.TextRange textRange)
		{
			ICustomMarker customMarker = this.Marker as ICustomMarker;
			if ((customMarker != null) && (customMarker.HasCustomMarkerIndicator))
				customMarker.DrawMarkerIndicator(e.Graphics, bounds);
			else
				base.DrawMarks(e, view, bounds, displayLineIndex, textRange);
		}
	}

}
