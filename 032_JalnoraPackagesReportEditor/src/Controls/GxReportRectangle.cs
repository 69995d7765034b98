/*
 * Draws and edits a rectangle report control with per-side border styles and per-corner rounding,
 * backed by a ReportRectangle model object. GxReportRectangle copies the border styles and corner
 * radii from the model in UpdateFrom, saves and loads its layout by serializing that model, and
 * picks a brick in CreateBrick. GraphicsRectangleBrick reads those values back from its owning
 * control when it paints. It builds one rounded outline for the fill and for uniform borders, and
 * separate per-side paths when the side styles differ. GxReportRectangleDesigner changes
 * hit-testing so a transparent rectangle can only be picked near its edge.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Selection;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services.Legacy;

using DevExpress.Utils;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using XRSystem = DevExpress.XtraReports.UI;
using BorderStyle = CaldaTro.Common.Properties.RPT_RECT.BorderStyleTop_Enum;

using CaldaTro.Common.Parts.Layout;
using Jalnora.Packages.ReportEditor.Controls;
using CaldaTro.UI.Common.Controls.Properties;
using CaldaTro.UI.Resources;

using Jalnora.Packages.ReportEditor.Managers;
using System.Collections.Generic;
using Jalnora.Packages.ReportEditor.Helpers;

namespace Jalnora.Packages.ReportEditor.Controls
{
	public class GxReportRectangleDesigner : DevExpress.XtraReports.Design.XRControlDesigner
	{
		/// <summary>
		/// A filled rectangle is hit anywhere inside it, as the base designer does; a transparent
		/// one is hit only within a 5-pixel frame inside its edge, so clicks in its empty middle
		/// reach what lies underneath. Example: bounds (0,0,100,50) give an inner rect (5,5,90,40);
		/// point (2,25) hits, point (50,25) does not.
		/// </summary>
		public override bool ContainsPoint(System.Drawing.Point pt, DevExpress.XtraReports.Design.BandViewInfo viewInfo)
		{
			if (XRControl != null && XRControl.BackColor != System.Drawing.Color.Transparent)
				return base.ContainsPoint(pt, viewInfo);

			Rectangle bounds = GetClientBandBounds(viewInfo);

			Rectangle innerRect = bounds;
			innerRect.Inflate(-5, -5);
			return bounds.Contains(pt) && !innerRect.Contains(pt);
		}
	}

	/// <summary>
	/// The designer is named by a type-name string, so renaming or moving GxReportRectangleDesigner
	/// without updating this string stops the edge-only hit-testing from being used.
	/// </summary>
	[XRDesigner("Jalnora.Packages.ReportEditor.Controls.GxReportRectangleDesigner, Jalnora.Editors.Common.Report")]
	public class GxReportRectangle : XRSystem.XRControl, IReportControl, IOutlinerItem3
	{
		/// <summary>
		/// The model this control mirrors; UpdateFrom replaces it wholesale, and Id,
		/// ReportComponent and layout saving all read through it.
		/// </summary>
		ReportRectangle _component;
		/// <summary>
		/// Rebuilt on every UpdateFrom so it is always bound to the current _component.
		/// </summary>
		PropertySynchronizer _synchronizer;

		public GxReportRectangle()
			: this(new ReportRectangle())
		{
		}

		public GxReportRectangle(ReportRectangle reportRectangle)
		{
			UpdateFrom(reportRectangle);
		}

		/// <summary>
		/// The rectangle has no text: reads return empty and any assigned value is discarded.
		/// </summary>
		public override string Text { get { return string.Empty; } set { base.Text = string.Empty; } }

		public IReportComponent ReportComponent
		{
			get { return _component; }
		}

		public int Id { get { return _component.Id; } set { _component.Id = value; } }

		public void OnControlRenamed()
		{
			_synchronizer.OnControlRenamed();
		}

		public bool OnControlAdding(Jalnora.Architecture.UI.Framework.Objects.IGxDocument document)
		{
			return true;
		}

		/// <summary>
		/// Also used by LoadLayoutInternal, so after a load the border and corner properties
		/// reflect the newly read model, not the old one. Border styles are stored as ints, which
		/// the brick compares against BorderStyle values.
		/// </summary>
		public void UpdateFrom(ReportRectangle reportRect)
		{
			_component = reportRect;
			ReportControlHelper.UpdateFromReportComponent(this, reportRect);
			this.BorderStyleTop = (int)reportRect.BorderStyleTop;
			this.BorderStyleRight = (int)reportRect.BorderStyleRight;
			this.BorderStyleBottom = (int)reportRect.BorderStyleBottom;
			this.BorderStyleLeft = (int)reportRect.BorderStyleLeft;
			this.CornerRadiusTopLeft = reportRect.CornerRadiusTopLeft;
			this.CornerRadiusTopRight = reportRect.CornerRadiusTopRight;
			this.CornerRadiusBottomLeft = reportRect.CornerRadiusBottomLeft;
			this.CornerRadiusBottomRight = reportRect.CornerRadiusBottomRight;

			// A synchronizer created from an earlier call is not reused; this one is tied to the
			// component just assigned.
			_synchronizer = new RectanglePropertySynchronizer(this, _component);

			Id = reportRect.Id;
		}

		protected override void SetParent(XRSystem.XRControl value)
		{
			if (Parent != null && value != Parent)
			{
				if (!Jalnora.Architecture.BL.Framework.Services.BLServices.IsKnowledgeManagerAvailable)
				{
					if (Top + Height > Parent.Height)
						Top = Parent.Height - Height;
					return;
				}
				else
				{
					// When moving to a different parent, the old band is told of the removal
					// before base.SetParent detaches the control.
					IReportBandControl bandCtrl = Parent as IReportBandControl;
					if (bandCtrl != null)
						bandCtrl.OnControlRemoved(this);
				}
			}

			base.SetParent(value);
		}

		#region IOutlinerItem Members

		Image IOutlinerItem.Image
		{
			get { return Images.Rectangle.ToBitmap(); }
		}

		string IOutlinerItem.Text
		{
			get { return Name; }
		}

		IOutlinerItem[] IOutlinerItem.Children
		{
			get { return null; }
		}

		bool IOutlinerItem.HasChildren
		{
			get { return false; }
		}

		void IOutlinerItem.OnMouseEnter()
		{
		}

		void IOutlinerItem.OnMouseLeave()
		{
		}

		/// <summary>
		/// Makes this control the designer selection when the outliner selects it; nothing happens
		/// if no selection service is available.
		/// </summary>
		void IOutlinerItem.OnSelect()
		{
			System.ComponentModel.Design.ISelectionService ss = GetService(typeof(System.ComponentModel.Design.ISelectionService)) as System.ComponentModel.Design.ISelectionService;
			if (ss != null)
				ss.SetSelectedComponents(new object[] { this });
		}

		#endregion

		#region IOutlinerItem_DragDrop Members

		void IOutlinerItem_DragDrop.Remove()
		{
			if (Parent != null)
				Parent.Controls.Remove(this);
		}

		/// <summary>
		/// The clone gets a new ReportRectangle constructed from the current one, so it does not
		/// share this control's model object.
		/// </summary>
		IOutlinerItem IOutlinerItem_DragDrop.Clone()
		{
			return new GxReportRectangle(new ReportRectangle(_component));
		}

		/// <summary>
		/// The rectangle is a leaf in the outliner: it accepts no drops and adds or inserts
		/// nothing.
		/// </summary>
		bool IOutlinerItem_DragDrop.CanAdd(IOutlinerItem item)
		{
			return false;
		}

		IOutlinerItem IOutlinerItem_DragDrop.Add(IOutlinerItem item)
		{
			return null;
		}

		IOutlinerItem IOutlinerItem_DragDrop.Insert(IOutlinerItem afterItem, IOutlinerItem item)
		{
			return null;
		}

		#endregion

		#region IOutlinerItem_Active Members

		bool IOutlinerItem_Active.IsActive
		{
			get { return Visible; }
		}

		#endregion

		#region IOutlinerItem_ContextMenu Members

		/// <summary>
		/// Only hidden rectangles get a context menu here, the "InactiveContext" one; a right-click
		/// on a visible one shows nothing from this method.
		/// </summary>
		void IOutlinerItem_ContextMenu.ShowContextMenu(Point pt)
		{
			if (!Visible)
				UIServices.Menu.ShowContextMenu(UIPackageGuid.ReportEditor, "InactiveContext", pt);
		}

		#endregion

		private EventHandler m_childrenChanged;
		public event EventHandler ChildrenChanged
		{
			add { m_childrenChanged = (EventHandler)Delegate.Combine(m_childrenChanged, value); }
			remove { m_childrenChanged = (EventHandler)Delegate.Remove(m_childrenChanged, value); }
		}

		private void OnChildrenChanged()
		{
			if (m_childrenChanged != null)
				m_childrenChanged(this, EventArgs.Empty);
		}

		#region IOutlinerItem_Refresh Members

		private EventHandler m_propertyChanged;
		public event EventHandler PropertyChanged
		{
			add { m_propertyChanged = (EventHandler)Delegate.Combine(m_propertyChanged, value); }
			remove { m_propertyChanged = (EventHandler)Delegate.Remove(m_propertyChanged, value); }
		}

		private void OnPropertyChanged()
		{
			if (m_propertyChanged != null)
				m_propertyChanged(this, EventArgs.Empty);
		}

		#endregion

		/// <summary>
		/// The layout is the serialized model, not the XRControl's own properties; the streaming
		/// context is built from the model's KBObject and disposed once serialization ends.
		/// </summary>
		protected override void SaveLayoutInternal(Stream stream)
		{
			KBObject kbObject = ReportComponent.KBObject;

			using (LayoutStreamingContext context = new LayoutStreamingContext(kbObject))
			{
				ReportLayoutConverter.SerializeToStream(ReportComponent, stream, context);
			}
		}

		/// <summary>
		/// The context uses the current model's KBObject before the model is replaced. If the
		/// stream does not yield a ReportRectangle, the control keeps its current model.
		/// </summary>
		protected override void LoadLayoutInternal(Stream stream)
		{
			KBObject kbObject = ReportComponent.KBObject;

			using (LayoutStreamingContext context = new LayoutStreamingContext(kbObject))
			{
				ReportRectangle reportRect = ReportLayoutConverter.DeserializeFromStream(stream, context) as ReportRectangle;
				if (reportRect != null)
					UpdateFrom(reportRect);
			}
		}

		#region IReportControl Members

		/// <summary>
		/// The model's text-mode flag chooses the brick; only GraphicsRectangleBrick is defined
		/// here.
		/// </summary>
		protected override VisualBrick CreateBrick(VisualBrick[] childrenBricks)
		{
			if (_component.IsTextMode)
				return new TextModeRectangleBrick(this);

			return new GraphicsRectangleBrick(this);
		}

		public int BorderStyleTop { get; set; }

		public int BorderStyleRight { get; set; }

		public int BorderStyleBottom { get; set; }

		public int BorderStyleLeft { get; set; }

		public int CornerRadiusTopLeft { get; set; }

		public int CornerRadiusTopRight { get; set; }

		public int CornerRadiusBottomLeft { get; set; }

		public int CornerRadiusBottomRight { get; set; }

		bool IReportControl.Visible { get { return Visible; } set { Visible = value; } }
		#endregion
	}

	/// <summary>
	/// Paints a GxReportRectangle; it requires its brick owner to be one, since Draw reads borders
	/// and corner radii from it.
	/// </summary>
	internal class GraphicsRectangleBrick : VisualBrick
	{
		public GraphicsRectangleBrick(IBrickOwner brickOwner)
			: base(brickOwner)
		{
		}

		/// <summary>
		/// Shared shape of the four per-side path builders so Draw can pass any of them to one
		/// painting routine.
		/// </summary>
		private delegate GraphicsPath GetPathDelegate(RectangleF bounds, float diameterTopLeft, float diameterTopRight, float diameterBottomLeft, float diameterBottomRight);

		/// <summary>
		/// Builds one closed outline clockwise from the top-left corner. Within an open figure,
		/// GraphicsPath joins each new segment to the previous one, so the straight edges come from
		/// those joins. A square corner adds a zero-length line at the corner point so the outline
		/// still passes through it.
		/// </summary>
		static GraphicsPath RoundedRectangle(RectangleF bounds, float diameterTopLeft, float diameterTopRight, float diameterBottomLeft, float diameterBottomRight)
		{
			GraphicsPath path = new GraphicsPath();

			if (diameterTopLeft == 0 && diameterTopRight == 0 && diameterBottomLeft == 0 && diameterBottomRight == 0)
			{
				path.AddRectangle(bounds);
			}
			else
			{
				//add topLeft corner
				if (diameterTopLeft > 0)
					path.AddArc(bounds.Left, bounds.Top, diameterTopLeft, diameterTopLeft, 180, 90);
				else
					path.AddLine(bounds.Left, bounds.Top, bounds.Left, bounds.Top);

				//add topRight corner
				if (diameterTopRight > 0)
					path.AddArc(bounds.Right - diameterTopRight, bounds.Top, diameterTopRight, diameterTopRight, 270, 90);
				else
					path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Top);

				//add bottomRight corner
				if (diameterBottomRight > 0)
					path.AddArc(bounds.Right - diameterBottomRight, bounds.Bottom - diameterBottomRight, diameterBottomRight, diameterBottomRight, 0, 90);
				else
					path.AddLine(bounds.Right, bounds.Bottom, bounds.Right, bounds.Bottom);

				//add bottomLeft corner
				if (diameterBottomLeft > 0)
					path.AddArc(bounds.Left, bounds.Bottom - diameterBottomLeft, diameterBottomLeft, diameterBottomLeft, 90, 90);
				else
					path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Bottom);
			}

			// Closing joins the bottom-left corner back to the start, which supplies the left
			// edge.
			path.CloseFigure();

			return path;
		}

		/// <summary>
		/// Each side builder draws the arc at its starting corner, going clockwise, plus its
		/// straight edge; the next side owns the following corner, so every arc is drawn exactly
		/// once. Top owns top-left. Example: a 100-wide rect with diameters 20 (top-left) and 10
		/// (top-right) gives a top line from Left+10 to Right-5.
		/// </summary>
		static GraphicsPath RoundedRectangleTop(RectangleF bounds, float diameterTopLeft, float diameterTopRight, float diameterBottomLeft, float diameterBottomRight)
		{
			GraphicsPath path = new GraphicsPath();

			float lineStartX = bounds.Left;
			// add topLeft corner
			if (diameterTopLeft > 0)
			{
				path.AddArc(bounds.Left, bounds.Top, diameterTopLeft, diameterTopLeft, 180, 90);
				lineStartX += diameterTopLeft / 2;
			}

			float lineEndX = bounds.Right;
			if (diameterTopRight > 0)
			{
				lineEndX -= diameterTopRight / 2;
			}

			// The line is skipped only when the two corner arcs would overlap along this side.
			if (lineStartX <= lineEndX)
				path.AddLine(lineStartX, bounds.Top, lineEndX, bounds.Top);

			return path;
		}

		/// <summary>
		/// Owns the top-right arc; its line runs from below that arc down to the start of the
		/// bottom-right arc.
		/// </summary>
		static GraphicsPath RoundedRectangleRight(RectangleF bounds, float diameterTopLeft, float diameterTopRight, float diameterBottomLeft, float diameterBottomRight)
		{
			GraphicsPath path = new GraphicsPath();

			float lineStartY = bounds.Top;
			//add topRight corner
			if (diameterTopRight > 0)
			{
				path.AddArc(bounds.Right - diameterTopRight, bounds.Top, diameterTopRight, diameterTopRight, 270, 90);
				lineStartY += diameterTopRight / 2;
			}

			float lineEndY = bounds.Bottom;
			if (diameterBottomRight > 0)
			{
				lineEndY -= diameterBottomRight / 2;
			}

			if (lineStartY <= lineEndY)
				path.AddLine(bounds.Right, lineStartY, bounds.Right, lineEndY);

			return path;
		}

		/// <summary>
		/// Runs right to left to keep the clockwise order; it owns the bottom-right arc and stops
		/// where the bottom-left arc begins.
		/// </summary>
		static GraphicsPath RoundedRectangleBottom(RectangleF bounds, float diameterTopLeft, float diameterTopRight, float diameterBottomLeft, float diameterBottomRight)
		{
			GraphicsPath path = new GraphicsPath();

			float lineStartX = bounds.Right;
			//add bottomRight corner
			if (diameterBottomRight > 0)
			{
				path.AddArc(bounds.Right - diameterBottomRight, bounds.Bottom - diameterBottomRight, diameterBottomRight, diameterBottomRight, 0, 90);
				lineStartX -= diameterBottomRight / 2;
			}

			float lineEndX = bounds.Left;
			if (diameterBottomLeft > 0)
			{
				lineEndX += diameterBottomLeft / 2;
			}

			if (lineEndX <= lineStartX)
				path.AddLine(lineStartX, bounds.Bottom, lineEndX, bounds.Bottom);

			return path;
		}

		/// <summary>
		/// Runs bottom to top; it owns the bottom-left arc and stops where the top-left arc (drawn
		/// by the top side) begins.
		/// </summary>
		static GraphicsPath RoundedRectangleLeft(RectangleF bounds, float diameterTopLeft, float diameterTopRight, float diameterBottomLeft, float diameterBottomRight)
		{
			GraphicsPath path = new GraphicsPath();

			float lineStartY = bounds.Bottom;
			//add bottomLeft corner
			if (diameterBottomLeft > 0)
			{
				path.AddArc(bounds.Left, bounds.Bottom - diameterBottomLeft, diameterBottomLeft, diameterBottomLeft, 90, 90);
				lineStartY -= diameterBottomLeft / 2;
			}

			float lineEndY = bounds.Top;
			if (diameterTopLeft > 0)
			{
				lineEndY += diameterTopLeft / 2;
			}

			if (lineEndY <= lineStartY)
				path.AddLine(bounds.Left, lineStartY, bounds.Left, lineEndY);

			return path;
		}

		/// <summary>
		/// Anti-aliasing is turned on for the whole paint and the caller's smoothing mode is
		/// restored at the end.
		/// </summary>
		protected override void Draw(IGraphics gr, RectangleF rect, RectangleF parentRect)
		{
			#region Antialias legacy line ends approach

			System.Drawing.Drawing2D.SmoothingMode prevSmoothingMode = gr.SmoothingMode;
			gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			#endregion Antialias legacy line ends approach

			GxReportRectangle rectangle = this.BrickOwner as GxReportRectangle;

			// Radii are doubled to diameters, then converted from the control's Dpi to 300 dpi.
			// Example: radius 10 at Dpi 100 gives diameter 20, then 60.
			int diamTopLeft = rectangle.CornerRadiusTopLeft * 2;
			int diamTopRight = rectangle.CornerRadiusTopRight * 2;
			int diamBottomLeft = rectangle.CornerRadiusBottomLeft * 2;
			int diamBottomRight = rectangle.CornerRadiusBottomRight * 2;

			int diameterTopLeft = GraphicsUnitConverter.Convert(diamTopLeft, rectangle.Dpi, 300);
			int diameterTopRight = GraphicsUnitConverter.Convert(diamTopRight, rectangle.Dpi, 300);
			int diameterBottomLeft = GraphicsUnitConverter.Convert(diamBottomLeft, rectangle.Dpi, 300);
			int diameterBottomRight = GraphicsUnitConverter.Convert(diamBottomRight, rectangle.Dpi, 300);

			// Shrinking by one unit keeps the right and bottom edges, which run along rect.Right
			// and rect.Bottom, within the given area.
			rect.Width = rect.Width - 1;
			rect.Height = rect.Height - 1;

			// Each diameter is clamped to 0..min(width, height), so a corner cannot exceed the
			// rectangle. Example: a 200x80 rect turns diameter 120 into 80.
			int radburRect = (int)Math.Min(rect.Width, rect.Height);
			diameterTopLeft = Math.Max(0, Math.Min(diameterTopLeft, radburRect));
			diameterTopRight = Math.Max(0, Math.Min(diameterTopRight, radburRect));
			diameterBottomLeft = Math.Max(0, Math.Min(diameterBottomLeft, radburRect));
			diameterBottomRight = Math.Max(0, Math.Min(diameterBottomRight, radburRect));

			GraphicsPath path = RoundedRectangle(rect, diameterTopLeft, diameterTopRight, diameterBottomLeft, diameterBottomRight);


			if (BackColor != Color.Transparent)
			{
				using (Brush backColorBrush = new SolidBrush(BackColor))
					gr.FillPath(backColorBrush, path);
			}

			// Borders are drawn only with a positive width and at least one side not None; the
			// width is converted to 300 dpi like the radii.
			if (BorderWidth > 0)
			{
				if (rectangle.BorderStyleTop != (int)BorderStyle.None ||
					rectangle.BorderStyleRight != (int)BorderStyle.None ||
					rectangle.BorderStyleBottom != (int)BorderStyle.None ||
					rectangle.BorderStyleLeft != (int)BorderStyle.None)
				{
					float width = GraphicsUnitConverter.Convert(BorderWidth, rectangle.Dpi, 300);

					// Special case if all borders are the same - avoids performance issue with lines penDash style (multiple paths)
					if (rectangle.BorderStyleTop == rectangle.BorderStyleRight &&
						rectangle.BorderStyleTop == rectangle.BorderStyleBottom &&
						rectangle.BorderStyleTop == rectangle.BorderStyleLeft)
					{
						using (Pen borderPen = new Pen(BorderColor, width))
						{
							// Solid keeps the pen's default continuous line; other styles take
							// their custom dash pattern from GraphicsLineBrick.DashPattern.
							if (rectangle.BorderStyleTop != (int)BorderStyle.Solid)
							{
								borderPen.DashStyle = DashStyle.Custom;
								borderPen.DashPattern = GraphicsLineBrick.DashPattern(rectangle.BorderStyleTop);
							}
							gr.DrawPath(borderPen, path);
						}
					}
					else
					{
						// Sides with differing styles are each stroked as their own path, so each
						// can have its own dash; sides set to None are skipped.
						Action<int, GetPathDelegate> paintAcion = delegate(int borderStyle, GetPathDelegate getPath)
						{
							if (borderStyle != (int)BorderStyle.None)
							{
								using (Pen penStyle = new Pen(BorderColor, width))
								{
									if (borderStyle != (int)BorderStyle.Solid)
									{
										penStyle.DashStyle = DashStyle.Custom;
										penStyle.DashPattern = GraphicsLineBrick.DashPattern(borderStyle);
									}

									GraphicsPath borderPath = getPath(rect, diameterTopLeft, diameterTopRight, diameterBottomLeft, diameterBottomRight);

									gr.DrawPath(penStyle, borderPath);
								}
							}
						};

						paintAcion(rectangle.BorderStyleTop, RoundedRectangleTop);
						paintAcion(rectangle.BorderStyleRight, RoundedRectangleRight);
						paintAcion(rectangle.BorderStyleBottom, RoundedRectangleBottom);
						paintAcion(rectangle.BorderStyleLeft, RoundedRectangleLeft);
					}
				}
			}

			#region Antialias legacy line ends approach
			gr.SmoothingMode = prevSmoothingMode;
			#endregion Antialias legacy line ends approach
		}
	}
}
