/*
 * Contract for deriving a color palette from an image, a color limit and a bit depth.
 */
using System.Drawing.Imaging;

namespace System.Drawing.IconLib.ColorProcessing
{
	[Author("Doe, Jane")]
	public interface IPaletteQuantizer
	{
		ColorPalette CreatePalette(Bitmap image, int maxColors, int bitsPerPixel);
	}
}
