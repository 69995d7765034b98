/*
 * A rounded rectangle that can draw a second outline MARGIN units outside its bounds. Its paint
 * bounds grow by the same margin so the outer outline isn't clipped.
 */
using System;
using System.Drawing;
using Northwoods.Go;
using Jalnora.Aldanix.Diagram.UI;
using Jalnora.Aldanix.UI.BPMNEditor.Designers.FlowControl;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public class RoundedRectangleShapeEx : RoundedRectangleShape
	{
		const float		MARGIN = 4;

		bool			m_DoubleBorder;

		public bool DoubleBorder
		{
			get { return m_DoubleBorder; }
			set
			{
				m_DoubleBorder = value;
				InvalidateViews();
			}
		}

		public override void Paint(Graphics g, GoView view)
		{
			base.Paint(g, view);

			if (m_DoubleBorder)
			{
				RectangleF	rc = RectangleF.Inflate(Bounds, MARGIN, MARGIN);

				// Rounds the position down and the size up, so the outline lands on whole pixels.
				rc = new RectangleF((float)Math.Floor(rc.X), (float)Math.Floor(rc.Y), (float)Math.Ceiling(rc.Width), (float)Math.Ceiling(rc.Height));

				GoShape.DrawRoundedRectangle(g, view, this.Pen, Brushes.Transparent, rc.X, rc.Y, rc.Width, rc.Height, this.Corner.Width, this.Corner.Height);
			}
		}

		/// <summary>
		/// The bounds are inflated even when DoubleBorder is off.
		/// </summary>
		public override RectangleF ExpandPaintBounds(RectangleF rect, GoView view)
		{
			return RectangleF.Inflate(rect, MARGIN, MARGIN);
		}
	}
}
