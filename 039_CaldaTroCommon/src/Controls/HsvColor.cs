/*
 * Converts colors between System.Drawing RGB and HSV, with hue in degrees from 0 to 360 and
 * saturation and value as percentages from 0 to 100. ToColor scales these back to 0-255 channels,
 * and FromColor produces whole-number HSV components by truncation.
 */
using System.Drawing;

namespace CaldaTro.Common.Controls
{
	/// <summary>
	/// HSV representation of a color
	/// </summary>
	public struct HsvColor
	{
		public int H;
		public int S;
		public int V;

		public Color ToColor()
		{
			return ToColor(H, S, V);
		}

		public static Color ToColor(double h, double s, double v)
		{
			Color rgb;

			// With zero saturation the hue is irrelevant, so value is mapped straight to a grey
			// level, e.g. v=50 gives 50*255/100 = 127.5, truncated to 127.
			if (s == 0)//greyscale
			{
				if (v == 0)
					rgb = Color.Black;
				else
				{
					int luminance = (int)(v * 255 / 100);
					rgb = Color.FromArgb(luminance, luminance, luminance);
				}
			}
			else
			{
				// 360 and 0 are the same hue, and mapping 360 to 0 keeps the sector index below 6.
				if (h == 360) h = 0;
				h /= 60;
				s /= 100d;//value must be 0.0 - 1.0
				v /= 100d;//value must be 0.0 - 1.0
				// i picks one of six 60-degree sectors and f is the position inside it, e.g. h=90
				// gives 1.5, so i=1, f=0.5 and case 1 uses r=q=v*(1-s*0.5).
				int i = (int)h;
				double f = h - i;
				double p = v * (1 - s);
				double q = v * (1 - (s * f));
				double t = v * (1 - (s * (1 - f)));
				double r, g, b;
				switch (i)
				{
					case 0: r = v; g = t; b = p; break;
					case 1: r = q; g = v; b = p; break;
					case 2: r = p; g = v; b = t; break;
					case 3: r = p; g = q; b = v; break;
					case 4: r = t; g = p; b = v; break;
					case 5: r = v; g = p; b = q; break;
					default: r = g = b = 0; break;
				}
				rgb = Color.FromArgb((int)(r * 255), (int)(g * 255), (int)(b * 255));
			}
			return rgb;
		}
		//------------------------------------
		public static HsvColor FromColor(Color rgb)
		{
			double r = rgb.R / 255d,
				g = rgb.G / 255d,
				b = rgb.B / 255d,
				h, s, v, max, min;
			if ((r >= g) && (r >= b))
			{
				max = r;
				min = g > b ? b : g;
			}
			else if ((g >= b) && (g >= r))
			{
				max = g;
				min = r > b ? b : r;
			}
			else
			{
				max = b;
				min = g < r ? g : r;
			}
			double l = max, mold;
			// Saturation is the channel range divided by the maximum, and mold doubles as a flag
			// that the color is not grey.
			s = max != 0 ? mold = (max - min) / max : mold = 0;
			//close to circle definition
			if (mold != 0)
			{
				mold = max - min;
				// The dominant channel selects the sector offset (0, 2 or 4), which is then scaled
				// to degrees and wrapped into 0-360.
				if (r == max)
					h = (g - b) / mold;
				else if (g == max)
					h = 2 + (b - r) / mold;
				else h = 4 + (r - g) / mold;
				h *= 60;
				if (h < 0) h += 360;
			}
			else
				h = 0;

			HsvColor hsv;
			hsv.H = (int)h;
			hsv.S = (int)(s * 100);
			hsv.V = (int)(l * 100);
			return hsv;
		}
	}
}
