using System;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// The designer face of a data item: its label (left of or above the value box, or none) and a
	/// box showing the item's text as its control type draws it.
	/// </summary>
	public class LabelTextBox : UserControl
	{
		const int BOX_HEIGHT = 21;
		const int MIN_BOX_WIDTH = 80;
		const int SPACING = 4;

		string m_LabelPosition = "Left";
		string m_Label = string.Empty;
		string m_Text = string.Empty;
		int m_LabelWidth;
		ControlType m_ControlType = ControlType.TextBox;

		public LabelTextBox()
		{
			// User paint with double buffering avoids flicker, and the transparent background lets
			// the designer surface show around the drawn parts.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
			this.BackColor = Color.Transparent;
			UpdateSize();
		}

		/// <summary>
		/// Left, Top, Right, None ("Platform Default" is Top on an Android layout, Left elsewhere).
		/// </summary>
		public string LabelPosition
		{
			get { return m_LabelPosition; }
			set { m_LabelPosition = value; UpdateSize(); }
		}

		public string Label
		{
			get { return m_Label; }
			set { m_Label = value ?? string.Empty; UpdateSize(); }
		}

		public string ValueText
		{
			get { return m_Text; }
			set { m_Text = value ?? string.Empty; UpdateSize(); }
		}

		public ControlType ControlType
		{
			get { return m_ControlType; }
			set { m_ControlType = value; UpdateSize(); }
		}

		/// <summary>
		/// The width the label takes when it is at the left or the right (0: the label's own width).
		/// </summary>
		public int LabelWidth
		{
			get { return m_LabelWidth; }
			set { m_LabelWidth = value; UpdateSize(); }
		}

		/// <summary>
		/// Walks up the parents to the nearest element of type Layout. Returns false when there is
		/// none; otherwise asks the layout's platform configuration whether it targets Android.
		/// </summary>
		public static bool IsAndroidLayout(PatternInstanceElement element)
		{
			PatternInstanceElement layout = element;
			while (layout != null && layout.Type != "Layout")
				layout = layout.Parent;
			if (layout == null)
				return false;
			return LayoutConfiguration.CreateForPlatformDefault(null, layout).PlatformOS == SettingsPlatformElement.OSValue.Android;
		}

		string EffectiveLabelPosition
		{
			// Platform Default is treated as Left here; every other value passes through.
			get { return m_LabelPosition == "Platform Default" ? "Left" : m_LabelPosition; }
		}

		int TextLabelWidth
		{
			// A positive LabelWidth wins; otherwise the measured label plus 4 pixels is used, so a
			// 50-pixel label takes 54.
			get { return m_LabelWidth > 0 ? m_LabelWidth : FontMetrics.MeasureString(this.Font, m_Label).Width + SPACING; }
		}

		int BoxWidth
		{
			// Measured text plus 4 pixels on each side, but never under 80: a 100-pixel value
			// gives 108, and a 30-pixel one gives 80.
			get { return Math.Max(MIN_BOX_WIDTH, FontMetrics.MeasureString(this.Font, m_Text).Width + SPACING * 2); }
		}

		void UpdateSize()
		{
			// None gives just the box. Top gives two rows as wide as the wider of label and box.
			// Left, Right and any other value put label and box on one row. For example, Left with
			// a 54-pixel label and an 80-pixel box gives 134 by 21.
			switch (EffectiveLabelPosition)
			{
				case "None":
					this.Size = new Size(BoxWidth, BOX_HEIGHT);
					break;
				case "Top":
					this.Size = new Size(Math.Max(BoxWidth, TextLabelWidth), BOX_HEIGHT * 2);
					break;
				default:
					this.Size = new Size(TextLabelWidth + BoxWidth, BOX_HEIGHT);
					break;
			}
			this.Invalidate();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			UpdateSize();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle label;
			Rectangle box;
			switch (EffectiveLabelPosition)
			{
				case "None":
					label = Rectangle.Empty;
					// Rectangles are one pixel short so that DrawRectangle's right and bottom
					// edges stay inside the control.
					box = new Rectangle(0, 0, Width - 1, Height - 1);
					break;
				case "Top":
					label = new Rectangle(0, 0, Width, BOX_HEIGHT);
					box = new Rectangle(0, BOX_HEIGHT, Width - 1, BOX_HEIGHT - 1);
					break;
				case "Right":
					// Right puts the box first and the label after a 4-pixel gap.
					box = new Rectangle(0, 0, Width - TextLabelWidth - 1, Height - 1);
					label = new Rectangle(box.Right + SPACING, 0, TextLabelWidth, Height);
					break;
				default:
					label = new Rectangle(0, 0, TextLabelWidth, Height);
					box = new Rectangle(TextLabelWidth, 0, Width - TextLabelWidth - 1, Height - 1);
					break;
			}

			if (!label.IsEmpty)
				TextRenderer.DrawText(e.Graphics, m_Label, this.Font, label, this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);

			// Label-type items show only their text, with no box or frame.
			if (m_ControlType == ControlType.Label)
			{
				TextRenderer.DrawText(e.Graphics, m_Text, this.Font, box, this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
				return;
			}
			e.Graphics.FillRectangle(Brushes.White, box);
			e.Graphics.DrawRectangle(Pens.Gray, box);
			if (m_ControlType == ControlType.Check)
			{
				// A 12-pixel check square is drawn 3 pixels in and centred vertically. The text
				// area then starts 2 pixels after it and shrinks by the check's width plus 5.
				Rectangle check = new Rectangle(box.X + 3, box.Y + (box.Height - 12) / 2, 12, 12);
				e.Graphics.DrawRectangle(Pens.Black, check);
				box = new Rectangle(check.Right + 2, box.Y, box.Width - check.Width - 5, box.Height);
			}
			// Long text ends with an ellipsis inside the box.
			TextRenderer.DrawText(e.Graphics, m_Text, this.Font, box, this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
		}
	}
}
