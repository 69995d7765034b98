/*
 * Kinds of bar display, and the delegate type for value-change events.
 */
using System;

namespace Jalnora.FrameworkDE.Controls
{
    public enum BarType
    {
        Static,
        Progressbar,
        Animated
    }

    public delegate void BarValueChanged(object sender, EventArgs e);
}
