/*
 * Builds a flat list of tree nodes for a theme's palette colors, one per color, sorted by color
 * name, each with a small swatch icon and the color's text as extra info. GetNodes walks the
 * palette, and GetColorImage takes the swatch from the inherited icon cache, drawing and caching
 * one the first time a color string is seen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Common.Helpers.GDI;
using CaldaTro.Common.Objects.Themes.CustomTypes;
using CaldaTro.Common.Parts;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	internal class ThemeColorsDiffHelper : StructDiffHelper<ThemeColorsPart>
	{
		public override StructNodes GetNodes(ThemeColorsPart part)
		{
			// Keyed by color name so the nodes come out sorted; two palette entries with the same
			// name make Add throw ArgumentException.
			SortedList<string, StructNode> paleteColorsNodes = new SortedList<string, StructNode>();
			foreach (var color in part.PaletteColors)
			{
				StructNode colorNode = new StructNode("PaletteColor", color.Name, new string[] { color.Name }, GetColorImage(color.Color));
				colorNode.ExtendedInfo = new StringInfo(color.Color.ToString());
				paleteColorsNodes.Add(color.Name, colorNode);
			}

			StructNodes nodes = new StructNodes();
			nodes.AddNodes(paleteColorsNodes.Values);
			return nodes;
		}

		public override bool ShowLineByLineDiff => true;

		private Image GetColorImage(ColorType2 color)
		{
			// The color's string form is the icon cache key, so colors with equal text share one
			// swatch.
			string colorString = (string)ColorType2Converter.Converter.ConvertTo(null, null, color, typeof(string));
			Image normalizedIcon = GetImage(colorString);

			if (normalizedIcon == null)
			{
				// A swatch is drawn only when the color converts to a Color; otherwise whatever
				// GetImage returns, possibly null, is used.
				object colorValue = ColorType2Converter.Converter.ConvertTo(null, null, color, typeof(Color));

				if (colorValue != null)
				{
					Color colorProp = (Color)colorValue;

					using (Brush brush = new SolidBrush(colorProp))
					using (Bitmap bitmap = new Bitmap(IconSize.Width, IconSize.Height))
					{
						using (Graphics graphics = Graphics.FromImage(bitmap))
						{
							graphics.FillRectangle(brush, new Rectangle(Point.Empty, IconSize));
						}
						// The swatch is registered under the color string while the bitmap is
						// still alive, then read back from the cache below.
						AddNormalizedIcon(colorString, bitmap.ToIcon());
					}
				}

				normalizedIcon = GetImage(colorString);
			}

			return normalizedIcon;
		}
	}
}
