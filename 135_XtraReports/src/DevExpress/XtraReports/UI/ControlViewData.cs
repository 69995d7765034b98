/*
 * Gives a read-only view of one rendered VisualBrick: its text, value, bookmark, URL, owning
 * control, bounds and appearance. All appearance properties read through Style, which casts the
 * brick's style to XRControlStyle. Views for nested bricks are built the first time ChildrenData
 * is read and then reused. Each instance wraps the single brick passed to the internal
 * constructor, and every property reads that brick on each call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraPrinting;
using DevExpress.Data.Filtering;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.UI {
	[Obsolete("The ControlViewData class is obsolete now. Use the DevExpress.XtraPrinting.VisualBrick class instead.")]
	public class ControlViewData {
		/// <summary>
		/// Every property reads from this brick, so values follow later changes to it.
		/// </summary>
		private VisualBrick brick;
		/// <summary>
		/// Null until ChildrenData first runs; it is cached after that and never rebuilt.
		/// </summary>
		ControlViewData[] childrenData;

		#region Properties

		[Description("Gets an object that contains additional optional data associated with the control that is returned by the ControlViewData.Control property.")]
		public object Tag { get { return brick.Value; } }
		[Description("Gets the text contents of the control, which is returned by the ControlViewData.Control property.")]
		public string Text { get { return brick.Text; } }
		[Description("Gets the bookmark text of the control, which is returned by the ControlViewData.Control property.")]
		public string Bookmark { get { return brick.BookmarkInfo.Bookmark; } }
		[Description("Gets the URL to navigate to when the XRControl object which is returned by the ControlViewData.Control property is clicked.")]
		public string NavigateUrl { get { return brick.Url; } }
		[Description("Gets the control, which the ControlViewData instance was created for.")]
		public XRControl Control { get { return brick.BrickOwner as XRControl; } }
		[Description("Gets a rectangle object which specifies the height, width and location of the control.")]
		public Rectangle Bounds {
			// Without an owning XRControl there is no Dpi to scale by, so Rectangle.Empty is
			// returned instead of calling GetBrickBounds.
			get {
				if(Control == null)
					return Rectangle.Empty;
				else
					return VisualBrickHelper.GetBrickBounds(brick, Control.Dpi);
			}
		}
		[Description("Gets an array of all the ControlViewData objects for all the child controls of the XRControl that are returned by the ControlViewData.Control property.")]
		public ControlViewData[] ChildrenData {
			get {
				if(childrenData == null) {
					childrenData = new ControlViewData[brick.Bricks.Count];
					// Fills the array back to front. With 3 bricks, slot 2 gets Bricks[0], slot 1
					// gets Bricks[1] and slot 0 gets Bricks[2], so the result is in reverse brick
					// order.
					for(int i = childrenData.Length - 1; i >= 0; i--) {
						VisualBrick visualBrick = brick.Bricks[childrenData.Length - 1 - i] as VisualBrick;
						// Bricks that are not VisualBricks leave a null slot, so the array length
						// always equals Bricks.Count.
						if(visualBrick != null)
							childrenData[i] = new ControlViewData(visualBrick);
					}
				}
				return childrenData;
			}
		}
		[Description("Gets the font of the control, which is returned by the ControlViewData.Control property.")]
		public Font Font { get { return Style.Font; } }
		[Description("Gets the foreground color of the control, which is returned by the ControlViewData.Control property.")]
		public Color ForeColor { get { return Style.ForeColor; } }
		[Description("Gets the background color of the control, which is returned by the ControlViewData.Control property.")]
		public Color BackColor { get { return Style.BackColor; } }
		[Description("Gets the border color of the control, which is returned by the ControlViewData.Control property.")]
		public Color BorderColor { get { return Style.BorderColor; } }
		[Description("Gets the visible borders of the control, which is returned by the ControlViewData.Control property.")]
		public BorderSide Borders { get { return Style.Borders; } }
		[Description("Gets the border width (in pixels) of the control's brick, which is returned by the ControlViewData.Control property.")]
		public int BorderWidth { get { return Style.BorderWidth; } }
		[Description("Gets the text alignment of the control, which is returned by the ControlViewData.Control property. ")]
		public TextAlignment TextAlignment { get { return Style.TextAlignment; } }
		[Description("Gets a style object specifying the appearance of the control.")]
		public XRControlStyle Style { get { return (XRControlStyle)brick.Style; } }
		[Description("Gets the padding of the control, which is returned by the ControlViewData.Control property.")]
		public PaddingInfo Padding { get { return Style.Padding; } }
		[Description("Gets the formatting string applied to the control's text.")]
		public StringFormat StringFormat { get { return Style.StringFormat.Value; } }

		#endregion

		internal ControlViewData(VisualBrick brick) {
			this.brick = brick;
		}
	}
}
