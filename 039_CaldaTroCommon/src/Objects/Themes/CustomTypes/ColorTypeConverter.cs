using System;
using System.Drawing;
using System.Globalization;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// Reads the color texts of older themes and user preferences: a color name ("Red"), a hex
	/// value ("#FF0000", "#F00"), "rgb(255, 0, 0)", or a number (an ARGB value).
	/// </summary>
	public static class ColorTypeConverter
	{
		/// <summary>
		/// Which form the text had.
		/// </summary>
		public enum eFormat
		{
			OTHER,
			NAME,
			HEX,
			RGB,
			NUMBER
		}

		/// <summary>
		/// The color the text names; Color.Empty when the text is in none of the forms. format
		/// tells which form it was.
		/// </summary>
		public static Color ConvertToColor(string text, ref eFormat format)
		{
			format = eFormat.OTHER;
			if (string.IsNullOrEmpty(text))
				return Color.Empty;
			text = text.Trim();

			if (text.StartsWith("#"))
			{
				string hex = text.Substring(1);
				if (hex.Length == 3)
					hex = new string(new[] { hex[0], hex[0], hex[1], hex[1], hex[2], hex[2] });
				int rgb;
				if (hex.Length == 6 && int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb))
				{
					format = eFormat.HEX;
					return Color.FromArgb(255, (rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
				}
				return Color.Empty;
			}

			if (text.StartsWith("rgb", StringComparison.OrdinalIgnoreCase))
			{
				int open = text.IndexOf('(');
				int close = text.IndexOf(')');
				if (open > 0 && close > open)
				{
					string[] parts = text.Substring(open + 1, close - open - 1).Split(',');
					if (parts.Length == 3)
					{
						format = eFormat.RGB;
						return Color.FromArgb(255, ConvertToInt(parts[0]), ConvertToInt(parts[1]), ConvertToInt(parts[2]));
					}
				}
				return Color.Empty;
			}

			int number;
			if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
			{
				format = eFormat.NUMBER;
				return Color.FromArgb(number);
			}

			Color named = Color.FromName(text);
			if (named.IsKnownColor)
			{
				format = eFormat.NAME;
				return named;
			}
			return Color.Empty;
		}

		/// <summary>
		/// A color component: a number from 0 to 255, or a percentage ("50%" is 127). Values out of
		/// range are clamped; text that is not a number gives 0.
		/// </summary>
		public static int ConvertToInt(string text)
		{
			if (string.IsNullOrEmpty(text))
				return 0;
			text = text.Trim();
			double value;
			if (text.EndsWith("%"))
			{
				if (!double.TryParse(text.TrimEnd('%'), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
					return 0;
				value = value * 255 / 100;
			}
			else if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				return 0;
			}
			return (int)Math.Max(0, Math.Min(255, value));
		}
	}
}
