/*
 * Holds one named palette color with a numeric Id and a Mode that starts as View. Only Name and
 * Color carry KMW element attributes, under the names name and color, and ToString shows the Name.
 */
using System;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common;
using CaldaTro.Common.Objects.Themes.CustomTypes;

namespace CaldaTro.Common.Objects.Themes
{
	public class PaletteColor
	{
		public PaletteColor(int id, string name, ColorType2 color)
		{
			Id = id;
			Name = name;
			Color = color;
			Mode = Mode.View;
		}

		public int Id { get; set; }

		public const string KMWName = "name";
		[KmwElement(Name=KMWName, Type=KmwElementType.Element)]
		public string Name { get; set; }

		public const string KMWColor = "color";
		[KmwElement(Name = KMWColor, Type=KmwElementType.Element)]
		public ColorType2 Color { get; set; }

		public Mode Mode { get; set; }
		
		public override string ToString()
		{
			return Name;
		}
	}
}
