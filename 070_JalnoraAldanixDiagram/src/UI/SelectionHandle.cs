/*
 * A selection handle whose bounds are snapped on every set, with the position floored and the size
 * ceiled. For example, (3.6, 2.2, 10.1, 4) is stored as (3, 2, 11, 4).
 */
using System;
using System.Drawing;
using Northwoods.Go;

namespace Jalnora.Aldanix.Diagram.UI
{
    public class SelectionHandle : GoHandle
    {
        public override RectangleF Bounds
        {
            get
            {
                return base.Bounds;
            }
            set
            {
                RectangleF rect = value;
                base.Bounds = new RectangleF((float)Math.Floor(rect.X), (float)Math.Floor(rect.Y), (float)Math.Ceiling(rect.Width), (float)Math.Ceiling(rect.Height));
            }
        }
    }
}
