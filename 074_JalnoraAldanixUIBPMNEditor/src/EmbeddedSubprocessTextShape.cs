/*
 * Background shape for embedded subprocesses whose resize can never make it smaller than the
 * border computed by its owning EmbeddedSubProcessDesigner.
 */
using System;
using System.Drawing;
using Jalnora.Aldanix.Diagram.UI;
using Northwoods.Go;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public class EmbeddedSubprocessTextShape : DecoratedTextShape
	{
		public override void DoResize(GoView view, RectangleF origRect, PointF newPoint, int whichHandle, GoInputState evttype, SizeF min, SizeF max)
		{
			// Reshaping is allowed only when the shape and the view permit it and Shift is not
			// held.
			RectangleF newRect = ComputeResize(origRect, newPoint, whichHandle, min, max, CanReshape() && view.CanReshapeObjects() && !view.LastInput.Shift);

			// The shape is expected to sit two levels below an EmbeddedSubProcessDesigner; any
			// other owner makes this cast throw.
			EmbeddedSubProcessDesigner designer = (EmbeddedSubProcessDesigner)Parent.Parent;

			RectangleF border = designer.ComputeBorder();
			if (border != RectangleF.Empty)
			{
				// Union with the border keeps every child inside; an Empty border leaves the
				// requested rectangle unchanged.
				newRect = RectangleF.Union(newRect, border);
			}

			if (ResizesRealtime)
			{
				Bounds = newRect;
			}
			else
			{
				Rectangle r = view.ConvertDocToView(newRect);
				// Without realtime resizing, an XOR outline is drawn while dragging and the bounds
				// are set only on Finish.
				view.DrawXorBox(r, evttype != GoInputState.Finish);
				if (evttype == GoInputState.Finish)
				{
					Bounds = newRect;
				}
			}
		}
	}
}
