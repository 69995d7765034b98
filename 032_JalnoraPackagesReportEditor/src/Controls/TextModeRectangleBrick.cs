/*
 * Draws a label brick inside a rectangle shrunk by one text-mode grid cell, half a cell on each
 * side, on each axis larger than 25 document units.
 */
using System;
using System.Text;

using System.Drawing;

using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using CaldaTro.Common.Parts.Layout;

namespace Jalnora.Packages.ReportEditor.Controls
{
	/* Hack for TextMode: the native controls have less size than the real ones, 
	 * so "fix" by resizing */
	internal class TextModeRectangleBrick : LabelBrick
	{
		public TextModeRectangleBrick(IBrickOwner brickOwner)
			: base(brickOwner)
		{
		}

		protected override void Draw(IGraphics gr, RectangleF rect, RectangleF parentRect)
		{
			RectangleF newRect = rect;
			// The text-mode grid cell, given in pixels, is converted to document units to match
			// rect.
			SizeF gridSize = (SizeF)GraphicsUnitConverter.Convert(TextMode.TextGridSize, GraphicsDpi.Pixel, GraphicsDpi.Document);

            // Rectangles of 25 units or less keep their size on that axis. For example, with a
            // 12-unit grid cell a 100-unit width becomes 88, starting 6 units further right.
            if (rect.Width > 25)
            {
                newRect.X += gridSize.Width / 2;
                newRect.Width -= gridSize.Width;
            }

            if (rect.Height > 25)
            {
                newRect.Y += gridSize.Height / 2;
                newRect.Height -= gridSize.Height;
            }

			base.Draw(gr, newRect, parentRect);
		}
	}
}
