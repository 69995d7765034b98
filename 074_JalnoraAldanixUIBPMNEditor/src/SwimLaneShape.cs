/*
 * Provides swim lane parts: a children compartment whose bounds are not recomputed from its
 * children, and a lane handle that maps bit-valued ids to cursor names. It also provides a header
 * rectangle that paints its text centered. The header text is rotated 270 degrees when the
 * orientation is vertical.
 */
namespace Jalnora.Aldanix.UI.BPMNEditor
{
	using System;
	using System.Collections.Generic;
	using Jalnora.Aldanix.Diagram;
	using Jalnora.Aldanix.Diagram.UI;
	using Northwoods.Go;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using System.Linq;

	[Serializable]
    public class SwimLaneChildrenCompartmentDesigner : GoSubGraphBase, ICompositeElementCompartmentDesigner
    {
        #region GoSubGraph overrides
        /// <summary>
        /// Returning the current bounds stops the compartment from growing to enclose its children.
        /// </summary>
        protected override RectangleF ComputeBounds()
        {
            // Keep the bounds calculated in OnLayoutChildren (avoid use of GoObject.UnionBounds).
            return this.Bounds;
        }

        #endregion

		#region ICompositeElementCompartmentDesigner Members

		public string Id
		{
			get { return "Children"; }
		}

		public ICompositeElementDesigner CompositeElementDesigner
		{
			get { return this.Parent as ICompositeElementDesigner; }
		}

		public IEnumerable<IGraphicalElementDesigner> GetElementDesigners()
		{
			foreach (GoObject o in this)
				if (o is IGraphicalElementDesigner)
					yield return (IGraphicalElementDesigner)o;
		}

		#endregion
	}

	[Serializable]
	public class LaneHandle : GoObject, IGoHandle
	{
		#region Instance variables
		/// <summary>
		/// Zero means no special cursor; other values are single-bit ids, with 1025 as an extra
		/// value.
		/// </summary>
		private int m_HandleId = 0;
		#endregion
		#region Instance properties
		public GoObject GoObject
		{
			get { return this; }
		}

		public int HandleID
		{
			get { return m_HandleId; }
			set { m_HandleId = value; }
		}

		public GoObject HandledObject
		{
			// Null until SelectedObject has been set.
			get { return (SelectedObject != null) ? SelectedObject.SelectionObject : null; }
		}

		private GoObject m_SelectedObject;
		public GoObject SelectedObject
		{
			get { return m_SelectedObject; }
			set { m_SelectedObject = value; }
		}

		#endregion
        #region Methods

        public override string GetCursorName(GoView view)
        {
            // 1024 and 1025 both give the hand cursor; unlisted ids fall back to move.
            switch(m_HandleId)
            {
                case 0:     return null;
                case 1:     return "move";
                case 2:     return "nw-resize";
                case 4:     return "ne-resize";
                case 8:     return "se-resize";
                case 16:    return "sw-resize";
                case 32:    return "n-resize";
                case 64:    return "e-resize";
                case 128:   return "s-resize";
                case 1024:  return "hand";
                case 1025:  return "hand";
                case 256:   return "w-resize";
                default: return "move";
            }
        }


		#endregion
	}

	[Serializable]
	public class SwimLaneHeader : RectangleShape
	{
		#region Constructors
		public SwimLaneHeader() : this(Orientation.Vertical)
		{
		}

		public SwimLaneHeader(Orientation orientation)
		{
			m_Orientation = orientation;
		}
		#endregion
		#region Properties
		private string m_Text = "";
		public string Text
		{
			get { return m_Text; }
			set
			{
				m_Text = value;
				// Repaints the views so the new text shows at once.
				this.InvalidateViews();
			}
		}
		private readonly Orientation m_Orientation;
		#endregion
		#region Methods
		public override void Paint(Graphics g, GoView view)
		{
			base.Paint(g, view);

			const float MARGIN = 15;

			using (Font f = new Font(FontFamily.GenericSansSerif, 10))
			{
				SizeF s = g.MeasureString(m_Text, f);
				RectangleF b = this.Bounds;

				if (m_Orientation == Orientation.Vertical)
				{
					Matrix orig = g.Transform;

					// Rotating 270 degrees about (x,y) makes the text run upward from (x,y), so y
					// is the center plus half the text width, capped at MARGIN above the bottom.
					// Example: with b = (0,0,30,200) and text size (60,12), x = 9 and y = min(130,
					// 185) = 130, so the text spans 130 up to 70 around the center at 100.
					float x = b.X + b.Width / 2 - s.Height / 2;
					float y = Math.Min(b.Y + b.Height / 2 + s.Width / 2, b.Y + b.Height - MARGIN);

					g.TranslateTransform(x, y);
					g.RotateTransform(270);
					g.TranslateTransform(-x, -y);

					// The layout width leaves 15 units on each end; text that does not fit is cut
					// off.
					g.DrawString(m_Text, f, Brushes.Black, new RectangleF(x, y, b.Height - 30, s.Height));

					// Restoring the transform keeps later painting unrotated.
					g.Transform = orig;
				}
				else
				{
					// The text is centered horizontally but starts no closer than MARGIN to the
					// left edge.
					float x = Math.Max(b.X + b.Width / 2 - s.Width / 2, b.X + MARGIN);
					float y = b.Y + b.Height / 2 - s.Height / 2;
					g.DrawString(m_Text, f, Brushes.Black, new RectangleF(x, y, b.Width - 30, s.Height));
				}
			}
		}
		#endregion
	}
}
