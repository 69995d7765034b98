/*
 * Converts theme colors (ColorType2) to and from text and System.Drawing colors for property
 * grids, theme serialization and CSS or JSON output. ConvertFrom accepts hex, rgba(...), palette
 * names and color names with an optional trailing percentage, and hands anything else to
 * ColorTypeConverter. ConvertTo first reduces any ColorType2 to a concrete Color, a display name
 * and two flags (inherit and unknownNative), then formats these for the requested destination
 * type. Palette entries are resolved through the descriptor context or the current model, so
 * palette results depend on the context passed in. HasNoColor and ToJsonString are also called
 * from outside this class.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Converters;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using System.Drawing.Design;
using System.Globalization;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Objects.Themes.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Guids;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Architecture.Language.Services;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Controls;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	public class ColorType2Converter : TypeConverter
	{
		/// <summary>
		/// Shared instance for callers that have no type descriptor, such as the KMW serializer.
		/// </summary>
		public static ColorType2Converter Converter = new ColorType2Converter();

		public override bool CanConvertFrom(
			ITypeDescriptorContext context, 
			Type sourceType)
		{
			// Only text-like sources are accepted. Which one arrives matters in
			// ConvertFrom_palette, where KMString, StringStorage and other values resolve palette
			// names in different ways.
			return sourceType == typeof(string) ||
                sourceType == typeof(StringStorage) ||
                sourceType == typeof(KMString) ||
				base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(
			ITypeDescriptorContext context,
			Type destinationType)
		{
			// Color is listed so the editor can ask for a value it can paint. The CSS and JSON
			// wrapper types each get their own formatting in ConvertTo.
			return
				destinationType == typeof(string) ||
				destinationType == typeof(StringStorage) ||
				destinationType == typeof(Color) ||
				destinationType == typeof(CaldaTro.Common.CustomTypes.JsonString) ||
				destinationType == typeof(CaldaTro.Common.CustomTypes.CssString) ||
				destinationType == typeof(CaldaTro.Common.CustomTypes.CssStringDesigner) ||
				base.CanConvertTo(context, destinationType);

		}

		public override object ConvertFrom(
			ITypeDescriptorContext context, 
			CultureInfo culture, 
			object value)
		{
			// Null and empty input both produce a default ColorType2 instead of an error.
			if (value == null)
			{
				return new ColorType2();
			}

			string text = value.ToString();
			if (text.Length == 0)
			{
				return new ColorType2();
			}

			// fix for "#rrggbb 100%" where the last two chars are used to separate
			// the color from the percentage
			if (text[0] == '#')
			{
				// Trailing characters that are not hex digits are trimmed, so "#ff8855;" becomes
				// "#ff8855". The loop stops at length 1, so the '#' itself is never removed.
				while (text.Length > 1 && !IsHexChar(text[text.Length - 1]))
				{
					text = text.Substring(0, text.Length - 1);
				}

				Color color;
				// The leading '#' is dropped before parsing. If parsing fails, control skips the
				// other branches and reaches the ColorTypeConverter fallback at the end.
				if (ColorPickerControl.TryParseHexColor(text.Substring(1), true, out color))
				{
					return new ColorType2(color);
				}
			}
            else if (text.Length > 5 && text.Substring(0, 5).ToLower() == "rgba(")
            {
                return ConvertFrom_rgba(text);
            }
			else
			{
				// transparency
				byte alpha = 255;
				// The last space separates the name from an optional percentage, which is used
				// only when the text ends with '%'.
				int ipctAlpha = text.LastIndexOf(' ');
				string colorName = text;
				if (ipctAlpha >= 0 && text[text.Length - 1] == '%')
				{
					// For "Red 50%" the space is at index 3, so the name is "Red". The substring
					// starts at 4 and has length 7 - 3 - 2 = 2, giving "50", which
					// FromAlphaPercentage turns into an alpha byte. A number that does not fit in
					// a byte leaves the color opaque.
					colorName = text.Substring(0, ipctAlpha);
					// "HolyPink 50%"
					if (Byte.TryParse(text.Substring(ipctAlpha + 1, text.Length - ipctAlpha - 2), out alpha))
					{
						alpha = ColorPickerControl.FromAlphaPercentage(alpha);
					}
					else
					{
						alpha = 255;
					}
				}

				// Palette names are tried before standard color names, so a palette entry called
				// "Red" takes the place of the named color Red.
				object t;
				
				// "Red 50%" or "#ff8855 85%"
				t = ConvertFrom_palette(context, value, alpha, colorName);
				if (t != null)
				{
					return t;
				}

				// A name accepted by ColorType2.ValidName becomes a named color that carries the
				// parsed alpha.
				if (ColorType2.ValidName(colorName))
				{
					return new ColorType2(colorName, true, alpha);
				}

                // An unrecognized name is still kept as a custom name when a percentage below
                // opaque was given. Otherwise it falls through to the parse below.
                if (alpha < 255)
				{
					// custom color with alpha
					return new ColorType2(colorName, false, alpha);
				}
			}

            // fix 89043 - backward compatibility UserPrefStorage of geColorType2
			ColorTypeConverter.eFormat format = ColorTypeConverter.eFormat.OTHER;
			// Everything not handled above goes through ColorTypeConverter, including hex text
			// that TryParseHexColor rejected. A named result keeps its name at full opacity; any
			// other result becomes a Custom color.
			Color col = ColorTypeConverter.ConvertToColor(text, ref format);
			// pick the color icon from Theme Editor (named colors are not)
			if (col.IsNamedColor)
			{
				return new ColorType2(col.Name, 255);
			}
			return new ColorType2(col);
		}

		/// <summary>
		/// Convert "Color {alpha%}"
		/// </summary>
		private static object ConvertFrom_palette(ITypeDescriptorContext context, object value, byte alpha, string colorName)
		{
			// The lookup depends on the runtime type of the original value. A KMString matches a
			// model theme color by name. A StringStorage tries a numeric palette id, then an id
			// built from the name, then the name itself. Any other value matches the context's
			// palette by exact, case-sensitive name. Returns null when nothing matches, so the
			// caller can go on to named colors.
			if (value is KMString)
			{
				KBModel currentModel = ConverterHelper.GetModelFromContext(context);
				if (currentModel != null)
				{
					ThemeColor themeColor = ThemeColor.Get(currentModel, colorName);
					if (themeColor != null)
					{
						return new ColorType2(themeColor.Id, alpha);
					}
				}
			}
			else if (value is StringStorage)
			{
				// StringStorage is the form ConvertTo writes for palette colors, where the text is
				// the palette id as a number.
				int id;
				if (int.TryParse(colorName, out id))
				{
					return new ColorType2(id, alpha);
				}

				KBModel currentModel = ConverterHelper.GetModelFromContext(context);
				if (currentModel != null)
				{
					Guid guidId = GuidHelper.Create(ObjClass.ThemeColor, colorName, false);
					ThemeColor themeColor = ThemeColor.Get(currentModel, guidId);
					if (themeColor == null)
					{
						themeColor = ThemeColor.Get(currentModel, colorName);
					}

					if (themeColor != null)
					{
						return new ColorType2(themeColor.Id, alpha);
					}
				}
			}
			else
			{
				ThemePaletteColorCollection colors = ThemeColorsPartHelper.GetPaletteColorsFromContext(context);
				if (colors != null)
				{
					foreach (var c in colors)
					{
						if (c.Name == colorName) // CaseSensitive
						{
							return new ColorType2(c.Id, alpha);
						}
					}
				}
			}
			return null;
		}

        // rgba(255,255,255,0.2)
        private static ColorType2 ConvertFrom_rgba(string text)
        {
            string value_r = string.Empty;
            string value_g = string.Empty;
            string value_b = string.Empty;
            string value_a = string.Empty;

            // Each component is cut out between consecutive separators. For
            // "rgba(255,255,255,0.2)" the first comma is at index 8, so red is the substring from
            // 5 with length 3, "255". Alpha is the text between the third comma and ')', "0.2".
            int index_start = 0;
            int index_end = text.IndexOf(",", 0);
            if (index_end > 0)
            {
                value_r = text.Substring(5, index_end - 5);
            }

            index_start = index_end + 1;
            index_end = text.IndexOf(",", index_start);
            if (index_end > index_start)
            {
                value_g = text.Substring(index_start, index_end - index_start);
            }

            index_start = index_end + 1;
            index_end = text.IndexOf(",", index_start);
            if (index_end > index_start)
            {
                value_b = text.Substring(index_start, index_end - index_start);
            }

            index_start = index_end + 1;
            index_end = text.IndexOf(")", index_start);
            if (index_end > index_start)
            {
                value_a = text.Substring(index_start, index_end - index_start);
            }

            // Components are trimmed before conversion, so "rgba(10, 20, 30, 0.5)" parses the same
            // as the form without spaces.
            int r = ColorTypeConverter.ConvertToInt(value_r.Trim());
            int g = ColorTypeConverter.ConvertToInt(value_g.Trim());
            int b = ColorTypeConverter.ConvertToInt(value_b.Trim());

            int a;
            // An alpha with a decimal point is a fraction, capped at 1 and truncated. For example,
            // 0.2 * 255 = 51 and 0.5 * 255 = 127. An unparsable fraction leaves 0, which is fully
            // transparent. An integer alpha of 1 is opaque; any other integer is used as the raw byte.
            if (value_a.Contains("."))
            {
                double temp_a;
                double.TryParse(value_a.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out temp_a);
                if (temp_a > 1)
                {
                    temp_a = 1;
                }
                a = (int)(temp_a*255);
            }
            else
            {
                a = ColorTypeConverter.ConvertToInt(value_a.Trim());
                if (a == 1)
                {
                    a = 255;
                }
            }

            Color color = Color.FromArgb(a, r, g, b);
            return new ColorType2(color);
        }

		/// <summary>
		/// Accepts digits and hex letters in either case. Used only to trim the tail of input that
		/// starts with '#'.
		/// </summary>
		private bool IsHexChar(char c)
		{
			return c >= '0' && c <= '9' || c >= 'a' && c <= 'f' || c >= 'A' && c <= 'F';
		}

		/// <summary>
		/// Works in two stages. The switch reduces the value to a Color, a display name, an inherit
		/// flag (no color of its own) and an unknownNative flag (the name keeps its case in CSS).
		/// The destination checks below then choose which of these to return. A value that is not a
		/// ColorType2 gives null.
		/// </summary>
		public override object ConvertTo(
			ITypeDescriptorContext context,
			CultureInfo culture,
			object value,
			Type destinationType)
		{
			ColorType2 c = value as ColorType2;
			if (c == null)
			{
				return null;
			}

			Color color = Color.Empty;
			string name = string.Empty;
            bool inherit = false;
            bool unknownNative = false;

			switch (c.Type)
			{
			// None is reported as white with inherit set, so the JSON, CSS and designer CSS
			// outputs all return null for it.
			case ColorType2Enum.None:
				color = Color.White;
                inherit = true;
				break;

			case ColorType2Enum.Palette:
				string colorName = null;

				// This is how we serialize ColorType2 on Theme Part
				if (destinationType == typeof(StringStorage))
				{
					// A palette color written to StringStorage stores only its numeric palette id,
					// which ConvertFrom_palette parses back.
					colorName = c.PaletteId.ToString();
				}
				else
				{
					// This is the value returned by the UITypeEditor. Se we convert to actual color (r,g,b).
					// When the user pick the value, we serialize it as palette color using code above.
					ThemePaletteColorCollection colors = ThemeColorsPartHelper.GetPaletteColorsFromContext(context);
					if (colors != null)
					{
						foreach (var paletteColor in colors)
						{
							if (paletteColor.Id == c.PaletteId)
							{
								// The palette entry's own ColorType2 is converted recursively to a
								// Color. This value's alpha then replaces the entry's alpha,
								// except when the entry is Transparent.
								color = (Color)ConvertTo(context, culture, paletteColor.Color, typeof(Color));
								if (color != Color.Transparent)
								{
									color = Color.FromArgb(c.Alpha, color);
								}

								colorName = paletteColor.Name;
								if (paletteColor.Color.Type == ColorType2Enum.None)
								{
									inherit = true;
								}
								break;
							}
						}
					}

					// When the id matches no palette entry, the color shows as white and
					// inherited. The name falls back to the model's theme color name or, failing
					// that, the id as text.
					if (colorName == null)
					{
						// dangling references or no selected theme
						color = Color.White;
                        inherit = true;
						KBModel currentModel = ConverterHelper.GetModelFromContext(context);
						if (currentModel != null)
						{
							ThemeColor themeColor = ThemeColor.Get(currentModel, c.PaletteId);
							if (themeColor != null)
							{
								colorName = themeColor.Name;
							}
						}

						if (colorName == null)
						{
							colorName = c.PaletteId.ToString();
						}
					}
				}

				// GX transparency, 0 means opaque (web color picker)
				byte ipct = ColorPickerControl.ToAlphaPercentage(c.Alpha);
				// ToAlphaPercentage decides the suffix. At 100 nothing is added; otherwise the
				// name reads like "Accent 50%", which ConvertFrom splits again at the last space.
				name = colorName + (ipct == 100 ? "" : string.Format(" {0}%", ipct));
                break;

            case ColorType2Enum.Named:
            case ColorType2Enum.Unknown:
				// A Transparent result keeps the bare name, with no percentage suffix.
				color = Color.FromName(c.Name);
				if (color == Color.Transparent)
				{
					name = c.Name;
				}
				else
				{
					// known color or new color
					if (color.IsKnownColor)
					{
                        // System colors are flagged so that CSS output keeps the case of their
                        // name.
                        unknownNative = color.IsSystemColor;
                        if (c.Alpha < 255)
                        {
                            color = Color.FromArgb(c.Alpha, color); 
                        }
					}
					else if (string.Compare(c.Name, "Inherit", true) == 0)
					{
						color = Color.White;
					}
					else
					{
						// new color
                        unknownNative = true;	
						// A name that is neither a known color nor "Inherit" renders as white and
						// keeps its case in CSS. For JSON it counts as inherited and is serialized
						// as null.
						color = Color.White;
						if (destinationType == typeof(CaldaTro.Common.CustomTypes.JsonString))
						{
							// let dotnet handle the transparency
							inherit = true;					
						}
					}

					// GX transparency, 0 means opaque (web color picker)
					byte itemPct = ColorPickerControl.ToAlphaPercentage(c.Alpha);
					name = c.Name + (itemPct == 100 ? "" : string.Format(" {0}%", itemPct));
				}
				break;

			case ColorType2Enum.Custom:
				color = c.Color;
                // Custom colors use the "#RRGGBB" or "#RRGGBBAA" form. Every destination except
                // JSON gets the abbreviated form when each pair repeats, so "#FFCC00" becomes
                // "#FC0".
                name = ToJsonString(color);
                if (destinationType != typeof(CaldaTro.Common.CustomTypes.JsonString)) 
                {
                    name = ToCssAbbreviatedColor(name);
                }
				break;
			}

            // Color, string and StringStorage return what the switch produced, with no further
            // formatting.
            if (destinationType == typeof(Color))
            {
                return color;
            }

			if (destinationType == typeof(string))
			{
				return name;
			}

			if (destinationType == typeof(StringStorage))
			{
				return new StringStorage(name);
			}

			if (destinationType == typeof(CaldaTro.Common.CustomTypes.JsonString))
			{
                if (inherit)
                {
                     // special string that "CanBeSerialized(object value)" = null
                    return null;
                }
                
                // Custom colors reuse the unabbreviated hex name. Other kinds are rebuilt from the
                // resolved Color, so a named or palette color is written as hex.
                if (c.Type == ColorType2Enum.Custom)
                {
                    return new CaldaTro.Common.CustomTypes.JsonString(name);
                }
                else
                {
                    return new CaldaTro.Common.CustomTypes.JsonString(ToJsonString(color));
                }
			}

			if (destinationType == typeof(CaldaTro.Common.CustomTypes.CssString))
			{
                if (inherit)
                {
                    // special string that "CanBeSerialized(object value)" = null
                    return null;
                }

                // Opaque colors print their name or hex, and palette names are replaced by the
                // abbreviated hex of the resolved color. The text is lowercased unless
                // unknownNative is set.
                if (color.A == 255)
                {
                    if (c.Type == ColorType2Enum.Palette)
                    {
                        name = ToJsonString(color);
                        name = ToCssAbbreviatedColor(name);
                    }

                    // Workarrond for problems with "browserhack": two properties where the last is refered by brwosers that can't listen
                    // for the prefferd one: tghe only one that is in lowercase.
                    {
                        if (unknownNative)
                        {
                            return name; // case sensitive
                        }

                        return name.ToLower();
                    }    
                }
                else if (color == Color.Transparent)
                {
                    return "transparent";
                }
                else
                {
                    // Partial alpha is written as a fraction with up to two decimals in the
                    // invariant culture. For example, A = 128 gives 128 / 255.0 ≈ 0.502, printed
                    // as 0.5.
                    return String.Format(CultureInfo.InvariantCulture.NumberFormat, "rgba({0},{1},{2},{3:0.##})", color.R, color.G, color.B, color.A / 255.0);
                }

			}

            if (destinationType == typeof(CaldaTro.Common.CustomTypes.CssStringDesigner))
            {
                if (inherit || color == Color.Transparent)
                {
                    // special string that "CanBeSerialized(object value)" = null
                    return null;
                }

                // The designer form is lowercase six-digit hex with the alpha dropped.
                return String.Format("#{0:x2}{1:x2}{2:x2}", color.R, color.G, color.B);
            }

			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// Returns true for null, None and Unknown, and for a palette reference whose entry in the
		/// context's Theme is itself None. A palette id that is not found, or a context without a
		/// Theme, returns false.
		/// </summary>
		public static bool HasNoColor(ITypeDescriptorContext context, ColorType2 colorType)
		{
            if (colorType == null || colorType.Type == ColorType2Enum.None || colorType.Type == ColorType2Enum.Unknown)
			{
				return true;
			}

            if (colorType.Type == ColorType2Enum.Palette)
			{
				var colors = ThemeColorsPartHelper.GetPaletteColorsFromContext(context);

				var obj = PropertyContextHelper.GetObject(context) as Theme;
				if (obj != null)
				{
					foreach (PaletteColor pc in obj.ThemeColors.PaletteColors)
					{
						if (pc.Id == colorType.PaletteId)
						{
							return pc.Color.Type == ColorType2Enum.None;
						}
					}
				}
			}
			return false;
		}

        /// <summary>
        /// Uppercase hex. Alpha is added as a fourth pair only when the color is not fully opaque,
        /// so red with A = 128 gives "#FF000080".
        /// </summary>
        public static string ToJsonString(Color c)
        {
            if (c.A == 255)
            {
                return String.Format("#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
            }

            return String.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", c.R, c.G, c.B, c.A);
        }

        /// <summary>
        /// Only odd-length strings starting with '#' are abbreviated, which covers both "#RRGGBB"
        /// and "#RRGGBBAA". The first pair whose two digits differ returns the input unchanged:
        /// "#AABBCC" becomes "#ABC", but "#AABBCD" stays as it is.
        /// </summary>
        private string ToCssAbbreviatedColor(string text)
        {
            if (text.Length % 2 == 0 || text[0] != '#')
            {
                return text;
            }

            StringBuilder sb = new StringBuilder("#");
            for (int i = 1; i < text.Length; i += 2)
            {
                sb.Append(text[i]);
                if (text[i] != text[i + 1])
                {
                    return text;
                }
            }

            return sb.ToString();
        }
    }
}
