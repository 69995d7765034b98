/*
 * Shows a layout-editor preview of a search box, sized and painted from an element's invite
 * message. LoadItem stores the element as Tag, reads its "inviteMessage" property, repaints, and
 * recomputes the width. The width is the measured text (at least 50 pixels) plus both edge icons,
 * and it is recomputed whenever the font changes. Painting draws the parent's background, the two
 * icons, a white field between them, and then the gray invite text.
 */
using Jalnora.Common.Helpers.GDI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Properties;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	[Designer(typeof(TableChildControlDesigner))]
	public class SearchControl : UserControl, ILayoutControl, ILayoutCustomProperties
	{
		private IContainer components;

		#region Constructor

		public SearchControl()
		{
			InitializeComponent();
			FontChanged += new EventHandler(SearchControl_FontChanged);
		}

		#endregion

		#region Private Methods

		private const int MIN_TEXT_WIDTH = 50;

		private void CalcWidth()
		{
			// Null text uses the 50-pixel minimum, and short text is raised to it: text measuring
			// 30 pixels still gives 50, and the icon widths are then added.
			int textWidth = m_InviteText == null ? MIN_TEXT_WIDTH
				: Math.Max(FontMetrics.MeasureString(Font, m_InviteText).Width, MIN_TEXT_WIDTH);

			Width = textWidth + Icons.LeftSearch.Width + Icons.RightSearch.Width;
		}
		
		#endregion
		#region Virtual Methods override

		private void SearchControl_FontChanged(object sender, EventArgs e)
		{
			CalcWidth();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Reads Parent.BackColor, so the control must have a parent whenever it paints.
			using (SolidBrush br = new SolidBrush(Parent.BackColor))
				e.Graphics.FillRectangle(br, e.ClipRectangle);

			e.Graphics.DrawImageUnscaled(Icons.LeftSearch, 2, 2);
			e.Graphics.DrawImageUnscaled(Icons.RightSearch, Width - Icons.RightSearch.Width, 2);

			// The white field runs from two pixels past the left icon up to the right icon's left
			// edge, with the left icon's height.
			e.Graphics.FillRectangle(Brushes.White,
				2 + Icons.LeftSearch.Width,
				2,
				Width - Icons.RightSearch.Width - 2 - Icons.LeftSearch.Width,
				Icons.LeftSearch.Height);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Null or empty text leaves the white field blank.
			if (!String.IsNullOrEmpty(m_InviteText))
			{
				e.Graphics.DrawString(m_InviteText, Font, Brushes.Gray,
					Icons.LeftSearch.Width, 3);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		#endregion

		#region ILayoutControl Members

		public string CellChildName
		{
			get { return "search"; }
		}

		public string CustomAttributeFromValue
		{
			get { return null; }
		}

		public void Initialize(PatternInstanceElement elem)
		{
		}

		private string m_InviteText;

		public void LoadItem(PatternInstanceElement elem)
		{
			Tag = elem;
			m_InviteText = GetText(elem);
			Invalidate();
			// Resizes only after the new text is stored, because the width depends on its
			// measurement.
			CalcWidth();
		}

		public static string GetText(PatternInstanceElement elem)
		{
			// The cast fails unless Attributes is a PropertiesObject.
			return ((PropertiesObject)elem.Attributes).GetPropertyValue<string>("inviteMessage");
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{
		}

		#endregion

		#region ILayoutCustomProperties Members

		public object Properties
		{
			// Builds a new wrapper on every get.
			get { return new ControlProperties(Strings.SearchType, this); }
		}

		#endregion

		private void InitializeComponent()
		{
			components = new Container();
			Height = 23;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
		}
	}
}
