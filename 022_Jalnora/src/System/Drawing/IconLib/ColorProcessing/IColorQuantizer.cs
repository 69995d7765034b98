/*
 * Contract for converting a source bitmap into a bitmap of the requested pixel format.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace System.Drawing.IconLib.ColorProcessing
{
	[Author("Doe, Jane")]
	public interface IColorQuantizer
	{
		Bitmap Convert(Bitmap source, PixelFormat outputFormat);
	}
}
