using System;
using System.ComponentModel;
using System.Drawing;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// A theme color: a reference to a palette color, a color name or an explicit color, each with
	/// an alpha (255 opaque). Written as text by ColorType2Converter.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ColorType2Converter))]
	public class ColorType2
	{
		public ColorType2()
		{
			Type = ColorType2Enum.None;
			Alpha = 255;
		}

		public ColorType2(Color color)
		{
			Type = ColorType2Enum.Custom;
			Color = color;
			Alpha = color.A;
		}

		public ColorType2(int paletteId, byte alpha)
		{
			Type = ColorType2Enum.Palette;
			PaletteId = paletteId;
			Alpha = alpha;
		}

		/// <summary>
		/// A known color name (Named) or a name that is no known color (Unknown).
		/// </summary>
		public ColorType2(string name, byte alpha)
			: this(name, ValidName(name), alpha)
		{
		}

		public ColorType2(string name, bool knownName, byte alpha)
		{
			Type = knownName ? ColorType2Enum.Named : ColorType2Enum.Unknown;
			Name = name;
			Alpha = alpha;
		}

		/// <summary>
		/// The same color with another alpha.
		/// </summary>
		public ColorType2(ColorType2 other, byte alpha)
		{
			Type = other.Type;
			PaletteId = other.PaletteId;
			Name = other.Name;
			Color = other.Color;
			Alpha = alpha;
		}

		public ColorType2Enum Type { get; private set; }
		public int PaletteId { get; private set; }
		public string Name { get; private set; }
		public Color Color { get; private set; }
		public byte Alpha { get; private set; }

		public byte A { get { return Alpha; } }
		public byte R { get { return Color.R; } }
		public byte G { get { return Color.G; } }
		public byte B { get { return Color.B; } }

		/// <summary>
		/// A known color name (case ignored), e.g. "Red" or "Transparent".
		/// </summary>
		public static bool ValidName(string name)
		{
			return !string.IsNullOrEmpty(name) && Color.FromName(name).IsKnownColor;
		}

		/// <summary>
		/// Same color whatever the alpha: the same palette color, name (case ignored) or RGB.
		/// </summary>
		public static bool EqualsNoAlpha(ColorType2 a, ColorType2 b)
		{
			if (a == null || b == null)
				return a == b;
			if (a.Type != b.Type)
				return false;
			switch (a.Type)
			{
				case ColorType2Enum.Palette:
					return a.PaletteId == b.PaletteId;
				case ColorType2Enum.Named:
				case ColorType2Enum.Unknown:
					return string.Equals(a.Name, b.Name, StringComparison.OrdinalIgnoreCase);
				case ColorType2Enum.Custom:
					return a.Color.R == b.Color.R && a.Color.G == b.Color.G && a.Color.B == b.Color.B;
				default:
					return true;
			}
		}

		public override bool Equals(object obj)
		{
			ColorType2 other = obj as ColorType2;
			return other != null && EqualsNoAlpha(this, other) && other.Alpha == Alpha;
		}

		public override int GetHashCode()
		{
			return ((int)Type * 397) ^ PaletteId ^ (Name ?? string.Empty).ToLowerInvariant().GetHashCode() ^ Alpha;
		}

		public override string ToString()
		{
			return ColorType2Converter.Converter.ConvertToString(this);
		}
	}
}
