/*
 * Cloneable set of background, border and foreground colors that an IMarker holds as its style.
 */
using System;
using System.Drawing;

namespace Jalnora.Architecture.UI.Framework.Editors
{
	public interface IMarkerStyle : ICloneable
	{
		Color BackColor { get; set; }
		Color BorderColor { get; set; }
		Color ForeColor { get; set; }
	}
}
