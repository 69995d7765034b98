/*
 * Builds and paints the drag feedback shown over a host control on a design surface while a
 * toolbox item or existing controls are dragged. Load renders a floating bitmap, records the
 * region of its painted pixels and sets its offset from the cursor. Draw is then called on each
 * move: it asks the layout engine for the drop cell and paints that cell, a focus frame around the
 * host, the bitmap and a caption onto the adorner window. It then invalidates only the areas the
 * previous paint covered that the new one does not. Clear erases everything and disposes the
 * bitmap.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design.Behavior;

using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Patterns.WorkWithDevices.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class DragControlsImage
	{
		/// <summary>
		/// Padding around the toolbox label, DPI-scaled there; in LoadFromDragComponents it is the
		/// unscaled extra bitmap size that leaves room for the one-pixel outline on every side.
		/// </summary>
		private const int MARGIN = 2;
		/// <summary>
		/// Distance between the cursor and the floating image or caption, DPI-scaled wherever it is
		/// used.
		/// </summary>
		private const int OFFSET = 10;
		private const int DROP_WIDTH = 2;
		/// <summary>
		/// Last drop cell painted, kept in the host control's client coordinates and converted to
		/// adorner coordinates on each use; Empty means no cell is painted.
		/// </summary>
		private Rectangle m_DropPointRect = Rectangle.Empty;
		/// <summary>
		/// Last caption box painted, already in adorner-window coordinates; Empty means no caption
		/// is on screen.
		/// </summary>
		private Rectangle m_DropTextRect = Rectangle.Empty;
		private Bitmap m_Image;
		/// <summary>
		/// Added to the cursor's adorner-window position to get the bitmap's top-left corner. While
		/// LoadFromDragComponents runs, NoPoint here marks the first component.
		/// </summary>
		private Point m_CursorOffset;
		/// <summary>
		/// Shape of the bitmap's painted pixels in bitmap coordinates, so invalidation can cover
		/// just those pixels rather than the whole bitmap.
		/// </summary>
		private Region m_Region;
		/// <summary>
		/// Adorner-window point where the bitmap was last drawn; NoPoint means it is not on screen.
		/// </summary>
		private Point m_Location = NoPoint;
		/// <summary>
		/// Sentinel for "no position", built from int.MinValue so it does not match ordinary
		/// coordinates.
		/// </summary>
		private static readonly Point NoPoint = new Point(int.MinValue, int.MinValue);

		/// <summary>
		/// A toolbox item in the data takes precedence over dragged components. If the data holds
		/// neither, the fields are left as they are.
		/// </summary>
		public void Load(DragEventArgs e, Control control)
		{
			ToolboxItem toolboxItem = e.Data.GetData(typeof(ToolboxItem)) as ToolboxItem;
			if (toolboxItem != null)
			{
				LoadFromToolboxItem(e.Data, control);
				return;
			}

			ICollection dragComponents = DragControlsHelper.GetDragComponents(e.Data);

			if (dragComponents != null && dragComponents.Count > 0)
			{
				LoadFromDragComponents(dragComponents, control);
			}
		}

		/// <summary>
		/// Returns false, painting nothing, for a read-only host. It also returns false when the
		/// data carries neither a toolbox item nor components; in that case earlier drawings are
		/// cleared first. For a toolbox item, dragControls stays null when passed to the layout
		/// engine.
		/// </summary>
		public bool Draw(DragEventArgs e, Control control, BehaviorService behaviorService, IDragLayoutEngine layoutEngine)
		{
			if (DragControlsHelper.IsReadOnly(control))
			{
				return false;
			}
			IEnumerable<Control> dragControls = null;

			ToolboxItem toolboxItem = e.Data.GetData(typeof(ToolboxItem)) as ToolboxItem;
			if (toolboxItem == null)
			{
				ICollection dragComponents = DragControlsHelper.GetDragComponents(e.Data);
				if (dragComponents == null)
				{
					ClearDrawings(control, behaviorService);
					return false;
				}
				// Cast is lazy, so every element must be a Control by the time the layout engine
				// enumerates it.
				dragControls = dragComponents.Cast<Control>();
			}

			// The event's X and Y are screen coordinates; the layout engine works in the host's
			// client coordinates.
			Point clientPt = control.PointToClient(new Point(e.X, e.Y));
            Rectangle rect = layoutEngine.GetDropCellRectangle(control, clientPt, dragControls);
			string text = GetControlText(e, control, toolboxItem != null);
			DoDrawings(rect, text, control, behaviorService);
			return true;
		}

		/// <summary>
		/// The caption is built only from the host's description. It is null when the host exposes
		/// no IDescriptive properties, and a null caption means DoDrawings draws no caption box.
		/// One of two Strings formatters is used, chosen by whether a toolbox item is being
		/// dragged.
		/// </summary>
		private string GetControlText(DragEventArgs e, Control control, bool isToolBoxItem)
		{
			string text = GetText(control, true);
			if (text != null)
				text = isToolBoxItem ? Strings.FormatDropInsertInto(text) : Strings.FormatDropMoveTo(text);
			return text;
		}

		/// <summary>
		/// ClearDrawings runs before disposal because it needs the region and last location to
		/// invalidate the old image.
		/// </summary>
		public void Clear(Control control, BehaviorService behaviorService)
		{
			ClearDrawings(control, behaviorService);
			if (m_Image != null)
			{
				m_Image.Dispose();
				m_Image = null;
			}
		}

		/// <summary>
		/// The stored region is cloned before it is translated, so the bitmap-space original stays
		/// unchanged. The result is in adorner coordinates at the last drawn location, and the
		/// caller owns it.
		/// </summary>
		public Region DragControlsImageRegion
		{
			get
			{
				Region region = m_Region.Clone();
				region.Translate(m_Location.X, m_Location.Y);
				return region;
			}
		}

		/// <summary>
		/// Builds a white label holding the item's icon and text. If the data holds no text,
		/// nothing is built. For example, a 16x16 icon, text measuring 60x13 and a scaled margin of
		/// 2 give a width of 16+60+4=80 and a height of max(16, 13+4)=17.
		/// </summary>
		private void LoadFromToolboxItem(IDataObject dataObject, Control control)
		{
			string text = dataObject.GetData(DataFormats.UnicodeText) as string;
			Icon icon = dataObject.GetData(typeof(Icon)) as Icon;
			if (text != null)
			{
				// The leading space separates the text from the icon, and it is included in the
				// measured width.
				if (icon != null)
					text = " " + text;
				Size textSize;
				Size iconSize = (icon != null) ? icon.Size : Size.Empty;
				// A screen device context is used only to measure the text, because the bitmap's
				// size depends on that measurement.
				using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
					textSize = Size.Ceiling(graphics.MeasureString(text, control.Font));

				int margin = ScreenDPI.ScaleWidth(MARGIN);
				// The vertical padding is MARGIN scaled by height, not OFFSET.
				int offset = ScreenDPI.ScaleHeight(MARGIN);
				int width = iconSize.Width + textSize.Width + margin * 2;
				int height = Math.Max(iconSize.Height, textSize.Height + offset * 2);
				Rectangle rect = new Rectangle(0, 0, width, height);
				m_Region = new Region(rect);
				// With a height of 17 and an offset of 2, the label's top is 15 pixels above the
				// cursor and its bottom 2 pixels below it. Its left edge sits a scaled OFFSET to
				// the left of the cursor.
				m_CursorOffset = new Point(-ScreenDPI.ScaleWidth(OFFSET), -height + offset);
				m_Image = new Bitmap(width, height);
				using (Graphics graphics = Graphics.FromImage(m_Image))
				{
					graphics.FillRectangle(Brushes.White, rect);
					// The rectangle is one pixel smaller because DrawRectangle paints one pixel
					// past its width and height.
					graphics.DrawRectangle(Pens.DimGray, new Rectangle(0, 0, width - 1, height - 1));
					if (icon != null)
					{
						using (Bitmap bitmap = icon.ToBitmap())
							graphics.DrawImageUnscaled(bitmap, new Point(margin, (height - iconSize.Height) / 2));
					}
					graphics.DrawString(text, control.Font, Brushes.Black, new Point(margin + iconSize.Width, (height - textSize.Height) / 2));
				}
			}
		}

		/// <summary>
		/// The first pass finds the screen bounding box of all components plus their captions, each
		/// centred above its control. The second pass draws into a bitmap of that size. Each
		/// control is drawn with an outline, and its outer shape is added to the region. Example: a
		/// single 50x20 control at screen (100,200) with no caption gives a rect of
		/// (100,200,50,20), a 52x22 bitmap and a control placed at (1,1).
		/// </summary>
		private void LoadFromDragComponents(ICollection dragComponents, Control control)
		{
			m_Region = null;
			Rectangle rect = Rectangle.Empty;

			using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
			{
				foreach (Control dragComponent in dragComponents)
				{
					Rectangle rectComponent = dragComponent.RectangleToScreen(new Rectangle(Point.Empty, dragComponent.Size));
					// An empty accumulator is replaced rather than unioned, since a union with
					// Rectangle.Empty would pull in the origin.
					if (rect == Rectangle.Empty)
						rect = rectComponent;
					else
						rect = Rectangle.Union(rect, rectComponent);

					// Text
					ILayoutCustomProperties customProperties = dragComponent as ILayoutCustomProperties;
					if (customProperties != null)
					{
						IDescriptive description = customProperties.Properties as IDescriptive;
						if (description != null)
						{
							// This text matches GetText(component, false), so the space reserved
							// here equals what the second pass draws.
							string text = string.Format("{0}: {1}", description.Type, description.Description);
							Size textSize = Size.Ceiling(graphics.MeasureString(text, control.Font));
							Rectangle rectText = new Rectangle(rectComponent.X + (rectComponent.Width - textSize.Width) / 2, rectComponent.Y - textSize.Height, textSize.Width, textSize.Height);
							rect = Rectangle.Union(rect, rectText);
						}
					}
				}
			}
			m_CursorOffset = NoPoint;

			// ARGB keeps the pixels outside the controls and captions transparent, and the two
			// extra pixels hold the outline on the right and bottom.
			m_Image = new Bitmap(rect.Width + MARGIN, rect.Height + MARGIN, PixelFormat.Format32bppArgb);
			using (Graphics graphics = Graphics.FromImage(m_Image))
			{
				foreach (Control dragComponent in dragComponents)
				{
					Point ptScreen = dragComponent.PointToScreen(Point.Empty);
					// The offset maps screen coordinates to bitmap coordinates and leaves one
					// pixel for the left and top outline.
					ptScreen.Offset(1 - rect.X, 1 - rect.Y);
					Rectangle rectComponent = new Rectangle(ptScreen.X, ptScreen.Y, dragComponent.Width, dragComponent.Height);
					Rectangle leftSide = new Rectangle(rectComponent.X - 1, rectComponent.Y, rectComponent.Width + 1, rectComponent.Height - 1);
					Rectangle topSide = new Rectangle(rectComponent.X, rectComponent.Y - 1, rectComponent.Width - 1, rectComponent.Height + 1);
					// Together, verticalSides and horizontalSides cover the control and its
					// outline but not the four corner pixels. For the 50x20 example they are
					// (0,1,52,20) and (1,0,50,22).
					Rectangle verticalSides = new Rectangle(rectComponent.X - 1, rectComponent.Y, rectComponent.Width + 2, rectComponent.Height);
					Rectangle horizontalSides = new Rectangle(rectComponent.X, rectComponent.Y - 1, rectComponent.Width, rectComponent.Height + 2);

					// Draw control
					dragComponent.DrawToBitmap(m_Image, rectComponent);

					// The first component gets two overlapping rectangles, which also paint lines
					// on its own edge pixels. Later components get only the four lines just
					// outside their bounds.
					if (m_CursorOffset == NoPoint)
					{
						graphics.DrawRectangle(Pens.DimGray, leftSide);
						graphics.DrawRectangle(Pens.DimGray, topSide);
					}
					else
					{
						graphics.DrawLine(Pens.DimGray, rectComponent.X - 1, rectComponent.Y, rectComponent.X - 1, rectComponent.Y + rectComponent.Height - 1);
						graphics.DrawLine(Pens.DimGray, rectComponent.X, rectComponent.Y - 1, rectComponent.X + rectComponent.Width - 1, rectComponent.Y - 1);
						graphics.DrawLine(Pens.DimGray, rectComponent.X + rectComponent.Width, rectComponent.Y, rectComponent.X + rectComponent.Width, rectComponent.Y + rectComponent.Height - 1);
						graphics.DrawLine(Pens.DimGray, rectComponent.X, rectComponent.Y + rectComponent.Height, rectComponent.X + rectComponent.Width - 1, rectComponent.Y + rectComponent.Height);
					}

					// Add to region
					if (m_Region == null)
						m_Region = new Region(verticalSides);
					else
						m_Region.Union(verticalSides);
					m_Region.Union(horizontalSides);

					// Text
					string text = GetText(dragComponent, false);
					if (text != null)
					{
						Size textSize = Size.Ceiling(graphics.MeasureString(text, control.Font));
						Rectangle rectText = new Rectangle(rectComponent.X + (rectComponent.Width - textSize.Width) / 2, rectComponent.Y - textSize.Height, textSize.Width, textSize.Height);
						// The caption box takes the component's back color and uses the host's
						// font, as the first pass did when it measured the text.
						using (Brush brush = new SolidBrush(dragComponent.BackColor))
							graphics.FillRectangle(brush, rectText);
						graphics.DrawRectangle(Pens.DimGray, new Rectangle(rectText.X, rectText.Y, rectText.Width - 1, rectText.Height - 1));
						graphics.DrawString(text, control.Font, Brushes.Black, rectText.Location);
						m_Region.Union(rectText);
					}

					// Cursor offset
					if (m_CursorOffset == NoPoint)
						m_CursorOffset = new Point(-ptScreen.X - ScreenDPI.ScaleWidth(OFFSET), -ptScreen.Y - dragComponent.Height + ScreenDPI.ScaleHeight(OFFSET));
				}
			}
		}

		/// <summary>
		/// With onlyName true this returns just the description; otherwise it returns "Type:
		/// Description". It returns null when the control has no IDescriptive properties.
		/// </summary>
		private static string GetText(Control c, bool onlyName)
		{
			ILayoutCustomProperties customProperties = c as ILayoutCustomProperties;
			if (customProperties != null)
			{
				IDescriptive description = customProperties.Properties as IDescriptive;
				if (description != null)
				{
					if (!onlyName)
						return string.Format("{0}: {1}", description.Type, description.Description);
					else
						return description.Description;
				}
			}
			return null;
		}

		/// <summary>
		/// Shifts the rectangle by the control's origin in the adorner window and keeps its size.
		/// </summary>
		private static Rectangle RectangleToAdornerWindow(Rectangle rect, Control control, BehaviorService behaviorService)
		{
			Point loc = rect.Location;
			loc.Offset(behaviorService.ControlToAdornerWindow(control));
			return new Rectangle(loc, rect.Size);
		}

		/// <summary>
		/// The bitmap's target is the cursor in adorner coordinates plus m_CursorOffset. The method
		/// returns early when the target equals the last drawn location, or when there is no bitmap
		/// and the drop cell is unchanged.
		/// </summary>
		private void DoDrawings(Rectangle rect, string controlText, Control control, BehaviorService behaviorService)
		{
			Point pt = behaviorService.ScreenToAdornerWindow(Cursor.Position);
			pt.Offset(m_CursorOffset);
			if (((m_Image == null) && (m_DropPointRect == rect)) || (pt == m_Location))
				return;

			// Collects the areas painted last time that may now be stale. Only these areas are
			// invalidated, minus what this call paints, so fresh paint is not erased.
			Region possibleSuspect = null;
			if (m_DropPointRect != rect)
			{
				if (m_DropPointRect != Rectangle.Empty)
					possibleSuspect = new Region(RectangleToAdornerWindow(m_DropPointRect, control, behaviorService));
				m_DropPointRect = rect;
			}

			Rectangle actualDropRect = RectangleToAdornerWindow(m_DropPointRect, control, behaviorService);

			using (Graphics graphics = LayoutDesignerLoader.CreateAdornerWindowGraphics(behaviorService))
			{
				// Fill in the verticle drop region
				graphics.FillRectangle(Brushes.Blue, actualDropRect);

				// Show focus around the surface control
				Rectangle rectFocus = new Rectangle(behaviorService.ControlToAdornerWindow(control), control.Size);
				using (Pen pen = new Pen(Color.Blue, (float)ScreenDPI.ScaleWidth(DROP_WIDTH)))
				{
					pen.Alignment = PenAlignment.Inset;
					graphics.DrawRectangle(pen, rectFocus);
				}

				// Image
				if (m_Image != null)
				{
					graphics.DrawImageUnscaled(m_Image, pt);
					// DragControlsImageRegion is read before m_Location is updated, so it still
					// describes the old position being erased.
					if (m_Location != NoPoint)
					{
						if (possibleSuspect == null)
							possibleSuspect = DragControlsImageRegion;
						else
							possibleSuspect.Union(DragControlsImageRegion);
					}
					m_Location = pt;
					if (actualDropRect.IntersectsWith(new Rectangle(pt, m_Image.Size)))
					{
						using (Brush brush = new SolidBrush(Color.FromArgb(25, Color.Blue)))
							graphics.FillRectangle(brush, actualDropRect);
					}
				}

				// Text
				Rectangle rectText = Rectangle.Empty;
				if (controlText != null)
				{
					Size textSize = Size.Ceiling(graphics.MeasureString(controlText, control.Font));

					// The caption follows the real cursor, not the bitmap: it sits half a cursor
					// width to the right and a scaled OFFSET below.
					pt = behaviorService.ScreenToAdornerWindow(Cursor.Position);
					rectText = new Rectangle(pt.X + Cursor.Current.Size.Width / 2, pt.Y + ScreenDPI.ScaleHeight(OFFSET), textSize.Width, textSize.Height);
					graphics.FillRectangle(Brushes.White, rectText);
					graphics.DrawRectangle(Pens.Black, new Rectangle(rectText.X, rectText.Y, rectText.Width - 1, rectText.Height - 1));
					graphics.DrawString(controlText, control.Font, Brushes.Blue, rectText.Location);
				}

				// Refresh
				if (m_DropTextRect != rectText)
				{
					if (m_DropTextRect != Rectangle.Empty)
					{
						if (possibleSuspect == null)
							possibleSuspect = new Region(m_DropTextRect);
						else
							possibleSuspect.Union(m_DropTextRect);
					}
					m_DropTextRect = rectText;
				}

				if (possibleSuspect != null)
				{
					// These exclusions use the new location, because m_Location was updated above.
					possibleSuspect.Exclude(actualDropRect);
					if (m_Image != null)
						possibleSuspect.Exclude(DragControlsImageRegion);
					if (controlText != null)
						possibleSuspect.Exclude(rectText);
					
					behaviorService.Invalidate(possibleSuspect);
				}
			}
		}

		/// <summary>
		/// Invalidates the image, drop cell, caption and focus frame. It resets the sentinels so
		/// the next DoDrawings treats every part as new.
		/// </summary>
		private void ClearDrawings(Control control, BehaviorService behaviorService)
		{
			if (m_Location != NoPoint)
			{
				behaviorService.Invalidate(DragControlsImageRegion);
				m_Location = NoPoint;
			}

			if (m_DropPointRect != Rectangle.Empty)
			{
				behaviorService.Invalidate(RectangleToAdornerWindow(m_DropPointRect, control, behaviorService));
				m_DropPointRect = Rectangle.Empty;
			}

			if (m_DropTextRect != Rectangle.Empty)
			{
				behaviorService.Invalidate(m_DropTextRect);
				m_DropTextRect = Rectangle.Empty;
			}

			Rectangle rectFocus = new Rectangle(behaviorService.ControlToAdornerWindow(control), control.Size);
			behaviorService.Invalidate(rectFocus);
		}
	}
}
