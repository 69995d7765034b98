/*
 * Diagram shape drawn as an 11-unit square whose bool state flips on each click. The State setter
 * raises ToggledState only on a real change, and Paint draws the sign from that state.
 */
using System;
using System.Drawing;
using Nevron.Diagram;
using Nevron.GraphicsCore;

namespace Jalnora.Packages.Diagram.Shapes
{
	/// <summary>
	/// The small box at a header's top right: a click toggles its state (minus when expanded, plus when collapsed)
	/// and raises ToggledState.
	/// </summary>
	public class ExpandButtonShape : NShape
	{
		private const float SIZE = 11;
		private bool state;

		public event EventHandler<ToggledStateEventArgs> ToggledState;

		public ExpandButtonShape()
		{
			Bounds = new NRectangleF(0, 0, SIZE, SIZE);
			NStyle.SetInteractivityStyle(this, new NInteractivityStyle(Messages.ClicktoExpandorCollapse));
		}

		public bool State
		{
			get { return state; }
			set
			{
				if (state == value)
					return;
				state = value;
				if (ToggledState != null)
					ToggledState(this, new ToggledStateEventArgs(state));
			}
		}

		public override object Clone()
		{
			ExpandButtonShape clone = (ExpandButtonShape)base.Clone();
			// The clone gets no handlers, so clicks on the copy never notify the original's
			// subscribers.
			clone.ToggledState = null;
			return clone;
		}

		protected override bool OnClick()
		{
			State = !State;
			return true;
		}

		protected override void Paint(Graphics g, NDrawingDocument document)
		{
			RectangleF r = Bounds.ToRectangleF();
			g.FillRectangle(Brushes.White, r);
			g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
			// For the 11-unit box the middle is 5.5 in, and each line runs from 2 to 9, 7 units
			// long; the vertical stroke appears only while state is false.
			float midX = r.X + r.Width / 2, midY = r.Y + r.Height / 2;
			g.DrawLine(Pens.Black, r.X + 2, midY, r.Right - 2, midY);
			if (!state)
				g.DrawLine(Pens.Black, midX, r.Y + 2, midX, r.Bottom - 2);
		}
	}
}
