/*
 * Group shape for a node header. It holds an expand button at the top right, a bold name line, a
 * taller description line below it, and a single dynamic port. Child shapes are not stored in
 * fields; they are found again by type and by position among the group's children. That makes the
 * name line the first text child and the description the second. Toggling the button raises
 * ExpandedChanged through a handler attached at construction and attached again on Clone. Setting
 * Text or Description rebuilds the tooltip, which prefers the description.
 */
using System;
using System.Drawing;
using Jalnora.Common.Helpers.Strings;
using Nevron.Diagram;
using Nevron.GraphicsCore;
using Nevron.Utility;
using Nevron.Dom;

namespace Jalnora.Packages.Diagram.Shapes
{
	public class OldHeaderShape : NGroup
	{
		private static Font nameFont;
		public static Font NameFont
		{
			get
			{
				if (nameFont == null)
				{
					// The font is static and shared by all headers, created on first use without
					// locking.
					nameFont = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
				}
				return nameFont;
			}
		}
		
		private static Font descriptionFont;
		public static Font DescriptionFont
		{
			get
			{
				if (descriptionFont == null)
				{
					descriptionFont = new Font(SystemFonts.DefaultFont, FontStyle.Regular);
				}
				return descriptionFont;
			}
		}
		
		private static float nameLineHeight;
		private static float NameLineHeight
		{
			get
			{
				// Zero means the height has not been measured yet; the result is the height of a
				// sample string in the name font plus 2 units of padding.
				if (nameLineHeight == 0)
				{
					nameLineHeight = FontMetrics.MeasureString(NameFont, "WgyÂ").Height + 2;
				}
				return nameLineHeight;
			}
		}
		
		private static float descLineHeight;
		private static float DescLineHeight
		{
			get
			{
				if (descLineHeight == 0)
				{
					// Twice the measured text height plus 2, so the description line has room for
					// two lines of text; for example, a height of 13 gives 28.
					descLineHeight = FontMetrics.MeasureString(DescriptionFont, "WgyÂ").Height * 2 + 2;
				}
				return descLineHeight;
			}
		}
		
		public OldHeaderShape()
		{
			// Labels are removed and in-place editing is turned off, so header text changes only
			// through the Text and Description properties.
			ShapeUtils.RemoveLabels(this);
			ShapeUtils.DisableInPlaceEdit(this);
		}
		public OldHeaderShape(NRectangleF bounds) : this()
		{
			// The order matters. The button is added first so CreateHeaderLines can read its width
			// and narrow the title line. UpdateModelBounds then fits the group to its new
			// children.
			CreateExpandButton(bounds);
			CreateHeaderLines(bounds);
			CreatePort();

			UpdateModelBounds();
		}
		private void CreateExpandButton(NRectangleF totalBounds)
		{
			ExpandButtonShape expandButton = new ExpandButtonShape();
			// The button's right edge and top are placed flush with the right edge and top of the
			// given bounds.
			NPointF location = new NPointF(totalBounds.Right - expandButton.Width, totalBounds.Y);
			expandButton.Location = location;
			expandButton.PinAlignment = new NContentAlignment(ContentAlignment.TopRight);
			Shapes.AddChild (expandButton);

			// The handler is attached here because the button child now exists; the ExpandButton
			// lookup returns null before this point.
			AttachToEvents();
		}
		#region helper methods
		private ExpandButtonShape ExpandButton
		{
			get { return (ExpandButtonShape)GetTypedShapeAt<ExpandButtonShape>(0); }
		}
		private NTextShape NameLine
		{
			get { return (NTextShape)GetTypedShapeAt<NTextShape>(0); }
		}
		private NTextShape DescriptionLine
		{
			get { return (NTextShape)GetTypedShapeAt<NTextShape>(1); }
		}

		private object GetTypedShapeAt<T>(int index)
		{
			// Filters the group's direct children by type T and indexes into that filtered list.
			// It returns null when there are too few matches, which is why every caller
			// null-checks.
			NNodeList nodes = Shapes.Children(new NInstanceOfTypeFilter(typeof(T)));
			if (nodes.Count > index)
			{
				return nodes[index];
			}
			return null;
		}
		#endregion
		
		private void AttachToEvents()
		{
			ExpandButtonShape expBtn = ExpandButton;
			if (expBtn != null)
			{
				expBtn.ToggledState += new EventHandler<ToggledStateEventArgs>(expandButton_ToggledState);
			}
		}
		private void expandButton_ToggledState(object sender, ToggledStateEventArgs e)
		{
			OnExpandedChanged(e.State);
		}
		
		/* CLONNING */
		public override object Clone()
		{
			OldHeaderShape cloned = base.Clone () as OldHeaderShape;
			// Attaches the toggle handler to the copy's own button, so toggling it raises the
			// copy's ExpandedChanged.
			cloned.AttachToEvents();
			return cloned;
		}

		public bool Expanded
		{
			get
			{
				ExpandButtonShape expBtn = ExpandButton;
				// Reads false when the header has no button.
				return expBtn != null && expBtn.State;
			}
			set
			{
				ExpandButtonShape expBtn = ExpandButton;
				if (expBtn != null)
				{
					expBtn.State = value;
				}
			}
		}

		public event EventHandler<ExpandedChangedEventArgs> ExpandedChanged;
		protected void OnExpandedChanged(bool expanded)
		{
			if (ExpandedChanged != null)
			{
				ExpandedChangedEventArgs eventArgs = new ExpandedChangedEventArgs(expanded);
				ExpandedChanged(this, eventArgs);
			}
		}
		public int SubscriptionCount
		{
			get
			{
				if (ExpandedChanged != null)
				{
					return ExpandedChanged.GetInvocationList().Length;
				}
				return 0;
			}
		}
		
		private void CreatePort()
		{
			// Only one port is created; a group that already has ports gets nothing new.
			if (this.Ports == null || this.Ports.ChildrenCount(null) == 0)
			{
				this.CreateShapeElements(ShapeElementsMask.Ports);
				// The port is glued to the contour and made the default, so connectors attach to
				// the header's outline.
				NDynamicPort dynPort = new NDynamicPort (UniqueId, ContentAlignment.MiddleCenter, DynamicPortGlueMode.GlueToContour);
				this.Ports.AddChild(dynPort);
				this.Ports.DefaultPortUniqueId = dynPort.UniqueId;
			}
		}

		private void CreateHeaderLines(NRectangleF bounds)
		{
			NPointF pos = bounds.Location;
			float width = bounds.Width;
			
			float spaceForExpBtn = 3;
			float expBtnWidth = 0;
			ExpandButtonShape expButton = ExpandButton;
			if (expButton != null)
			{
				expBtnWidth = expButton.Bounds.Width;
			}
			// Leaves room for the button plus a 3-unit gap and never goes below 1; for example, a
			// width of 200 with a 16-wide button gives 181.
			float titleWidth = Math.Max(1, width - spaceForExpBtn - expBtnWidth);
			
			NTextShape titleLine = new NTextShape(string.Empty, pos, new NSizeF(titleWidth, NameLineHeight));
			ShapeUtils.DisableInPlaceEdit(titleLine);
			Shapes.AddChild(titleLine);
			NTextStyle titleTextStyle = new NTextStyle();
			titleTextStyle.StringFormatStyle.HorzAlign = HorzAlign.Left;
			titleTextStyle.StringFormatStyle.VertAlign = VertAlign.Center;
			titleTextStyle.FontStyle.InitFromFont(NameFont);
			titleTextStyle.BackplaneStyle.Visible = false;
			NStyle.SetTextStyle(titleLine, titleTextStyle);

			// The description starts right under the title line and uses the full width, not the
			// narrowed title width.
			pos.Y = pos.Y + titleLine.Height;
			
			NTextShape descLine = new NTextShape(string.Empty, pos, new NSizeF(width, DescLineHeight));
			ShapeUtils.DisableInPlaceEdit(descLine);
			Shapes.AddChild(descLine);
			NTextStyle descTextStyle = new NTextStyle();
			descTextStyle.StringFormatStyle.HorzAlign = HorzAlign.Left;
			descTextStyle.StringFormatStyle.VertAlign = VertAlign.Center;
			descTextStyle.FontStyle.InitFromFont(DescriptionFont);
			descTextStyle.BackplaneStyle.Visible = false;
			NStyle.SetTextStyle(descLine, descTextStyle);
		}
		#region Getters And Setters
		public override string Text
		{
			get
			{
				NTextShape titleText = NameLine;
				if (titleText != null)
				{
					return titleText.Text;
				}
				return string.Empty;
			}
			set
			{
				NTextShape titleText = NameLine;
				// Unchanged values are ignored so the tooltip is not rebuilt; without a name line,
				// the value is dropped.
				if (titleText != null && value != titleText.Text)
				{
					titleText.Text = value;
					UpdateTooltipText();
				}
			}
		}
		public string Description
		{
			get
			{
				NTextShape descText = DescriptionLine;
				if (descText != null)
				{
					return descText.Text;
				}
				return string.Empty;
			}
			set
			{
				NTextShape descText = DescriptionLine;
				if (descText != null && value != descText.Text)
				{
					descText.Text = value;
					UpdateTooltipText();
				}
			}
		}
		private string GetTooltipText()
		{
			string desc = Description;
			// An empty description falls back to the name text.
			if (Description.Length > 0)
				return desc;
			else
				return Text;
		}
		private void UpdateTooltipText()
		{
			NInteractivityStyle style = new NInteractivityStyle(GetTooltipText());
			NStyle.SetInteractivityStyle(this, style);
		}
		#endregion
		
		internal object GetExpandedEventTarget()
		{
			if (ExpandedChanged != null)
			{
				// For a multicast delegate, Target is the target of the last subscribed handler;
				// with no subscribers the method returns null.
				return ExpandedChanged.Target;
			}
			return null;
		}
	}
}
