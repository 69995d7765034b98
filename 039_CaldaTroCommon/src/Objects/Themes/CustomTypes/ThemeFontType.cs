/*
 * Parses CSS-like font shorthand strings into separate theme properties and exposes them to
 * property grids. Set splits the text and asks GetPropName to classify each token from its
 * spelling and from the property chosen for the token before it. Set writes each non-family token
 * straight to m_PropertyObject and writes all family tokens last, as one comma-joined value. The
 * subclasses reuse Set with their own property lists: two prefix the base names, and SDFontType
 * classifies tokens with its own words. Converters build the font types from strings and serialize
 * them back, and SDThemeFamilyConverter offers the installed font names as choices.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Text;
using CaldaTro.Common.Objects.Themes;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	[TypeConverter(typeof(ThemeFontTypeConverter))]
	public class ThemeFontType : ThemeCompositeTypeBase
	{
		/// <summary>
		/// Uses the six unprefixed names in s_FontProps; subclasses pass their own name lists
		/// through the second constructor.
		/// </summary>
		public ThemeFontType(ThemeStyle style) : base(style, s_FontProps, false) { }
		public ThemeFontType(ThemeStyle style, string[] props, bool repeat) : base(style, props, repeat) { }

        /// <summary>
        /// GetPropName in this class returns only names from this list.
        /// </summary>
        private static readonly string[] s_FontProps = new string[] { "font_style", "font_variant", "font_weight", "font_size", "text_decoration", "font_family" };
        
        internal override void Set(string sValue)
		{
			// Commas count as separators, so 'bold 12px Arial, Helvetica' yields the tokens bold,
			// 12px, Arial and Helvetica, plus an empty token after the comma that is dropped
			// below.
			sValue = sValue.Replace(",", " ");
			string[] values = sValue.Split(new char[] { ' ' });
			// last holds the property chosen for the previous token, so GetPropName can resolve
			// ambiguous words by their position.
			string last = "";
            string last_font_family = "";
            string font_family_prop = "";
			foreach (string value in values)
			{
				// Empty or whitespace-only tokens and the '_' placeholder assign nothing and leave
				// last unchanged.
				if (value.Trim().Length != 0 && value != "_")
				{
                    // The token is classified in lower case but stored with its original casing.
                    string prop = GetPropName(value.ToLower(), last);
                    // EndsWith also matches prefixed names such as title_font_family, so the
                    // subclasses collect families here too.
                    if (prop.EndsWith("font_family"))
                    {
                        // Family tokens are accumulated rather than set one by one; in the example
                        // above the stored family becomes 'Arial,Helvetica'.
                        last_font_family += (last_font_family == "" ? "" : ",") + value;
                        font_family_prop = prop;
                    }
                    else
						m_PropertyObject.SetPropertyValue(prop, value);
					last = prop;
				}
			}
			// The family is set once, after the loop, and only if at least one family token was
			// seen.
			if (last_font_family != "")
				m_PropertyObject.SetPropertyValue(font_family_prop, last_font_family);
		}
		/// <summary>
		/// Maps one lower-cased, non-empty token to a property name: fixed keywords decide
		/// directly, tokens starting with a digit (such as 12px) are sizes, and anything else is a
		/// family name.
		/// </summary>
		protected virtual string GetPropName(string value, string last)
		{
			switch (value)
			{
                case "normal":
                case "italic":
                case "oblique":
					// normal, italic and oblique fill style, variant and weight in turn, so
					// 'normal normal normal' gives font_style, then font_variant, then
					// font_weight.
					if (last == "font_style")
						return "font_variant";
                    break;

                case "small-caps":
                    return "font_variant";
                case "bold":
                case "bolder":
                case "lighter":
                // Numeric weights are matched here before the digit test in default, so '700'
                // becomes a weight while '700px' becomes a size.
                case "100":
                case "200":
                case "300":
                case "400":
                case "500":
                case "600":
                case "700":
                case "800":
                case "900":
					return "font_weight";

                case "none":
                case "underline":
                case "overline":
                case "line-through":
                case "blink":
                    return "text_decoration";

                default:
					// value[0] exists because Set filters out empty tokens.
					if (Char.IsDigit(value[0]))
						return "font_size";
                    return "font_family";
			}
			// Reached only for normal, italic and oblique when the previous token was not
			// font_style.
			if (last == "font_variant")
				return "font_weight";

			return "font_style";
		}
	}

	[TypeConverter(typeof(ThemeTitleFontTypeConverter))]
	public class ThemeTitleFontType : ThemeFontType
	{
		public ThemeTitleFontType(ThemeStyle style) : base(style, s_TitleFontProps, false) { }

        private static readonly string[] s_TitleFontProps = new string[] { "title_font_style", "title_font_variant", "title_font_weight", "title_font_size", "title_text_decoration", "title_font_family" };
        
        protected override string GetPropName(string value, string last)
		{
			// Prefixes whatever the base classification returns, so bold becomes
			// title_font_weight.
			return "title_" + base.GetPropName(value, last);
		}
		
	}

	[TypeConverter(typeof(ThemeLinesFontTypeConverter))]
	public class ThemeLinesFontType : ThemeFontType
	{
		public ThemeLinesFontType(ThemeStyle style) : base(style, s_LinesFontProps, false) { }

        private static readonly string[] s_LinesFontProps = new string[] { "lines_font_style", "lines_font_variant", "lines_font_weight", "lines_font_size", "lines_text_decoration", "lines_font_family" };
        
        protected override string GetPropName(string value, string last)
		{
			return "lines_" + base.GetPropName(value, last);
		}		
	}

	[TypeConverter(typeof(SDThemeFontTypeConverter))]
	public class SDFontType : ThemeFontType
	{
		public SDFontType(ThemeStyle style) : base(style, s_SDFontProps, false) { }

        /// <summary>
        /// Five names: this list has a category, but no variant or decoration.
        /// </summary>
        private static readonly string[] s_SDFontProps = new string[] { "sd_font_weight", "sd_font_style", "sd_font_size", "sd_font_family", "sd_font_category" };
        
        /// <summary>
        /// Classifies tokens without calling the base: bold and italic are fixed, the category
        /// keywords go to sd_font_category, tokens that start with a digit go to size, and all
        /// others go to family.
        /// </summary>
        protected override string GetPropName(string value, string last)
		{
			switch (value)
			{
				case "normal":
					// A normal right after a weight is the style, otherwise it is the weight, so
					// 'normal normal' gives sd_font_weight and then sd_font_style.
					if (last == "sd_font_weight")
						return "sd_font_style";
					break;
				case "bold":
					return "sd_font_weight";
				case "italic":
					return "sd_font_style";
				case "headline":
				case "subheadline":
				case "body":
				case "footnote":
				case "caption1":
				case "caption2":
					return "sd_font_category";
				default:
					if (Char.IsDigit(value[0]))
						return "sd_font_size";
					return "sd_font_family";
			}
			return "sd_font_weight";
		}
	}


	public class ThemeFontTypeConverter : StringConverter
	{
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, System.Attribute[] attributes)
		{
			// Expands the value into the properties that its own type descriptor reports.
			return TypeDescriptor.GetProperties(value, false);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			// Builds a new font object owned by the ThemeStyle being edited, or null when the
			// edited instance is not a ThemeStyle, and fills it by assigning the text to
			// StringValue.
			return new ThemeFontType(context.Instance as ThemeStyle) { StringValue = value.ToString() };
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			// Strings pass through unchanged, font objects are serialized, and every other pair
			// yields null.
			if (destinationType == typeof(string) && value is string)
				return value;
			if (destinationType == typeof(string) && value is ThemeFontType)
				return ((ThemeFontType)value).Serialize();
			return null;
		}
	}

	public class ThemeTitleFontTypeConverter : ThemeFontTypeConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			return new ThemeTitleFontType(context.Instance as ThemeStyle) { StringValue = value.ToString() };
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is string)
				return value;
			// Accepts only title font objects, so a plain ThemeFontType returns null here.
			if (destinationType == typeof(string) && value is ThemeTitleFontType)
				return ((ThemeTitleFontType)value).Serialize();
			return null;
		}
	}

	public class ThemeLinesFontTypeConverter : ThemeFontTypeConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			return new ThemeLinesFontType(context.Instance as ThemeStyle) { StringValue = value.ToString() };
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is string)
				return value;
			if (destinationType == typeof(string) && value is ThemeLinesFontType)
				return ((ThemeLinesFontType)value).Serialize();
			return null;
		}
	}


	/// <summary>
	/// Keeps the base ConvertTo, which serializes SDFontType because it derives from ThemeFontType.
	/// </summary>
	public class SDThemeFontTypeConverter : ThemeFontTypeConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			return new SDFontType(context.Instance as ThemeStyle) { StringValue = value.ToString() };
		}
	}

	public class SDThemeFamilyConverter : System.ComponentModel.StringConverter
	{
		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
            List<string> fontNames = new List<string>();
			// The list is rebuilt from InstalledFontCollection on every call.
			InstalledFontCollection ifc = new InstalledFontCollection();
			foreach (FontFamily ff in ifc.Families)
				fontNames.Add(ff.Name);

			return new StandardValuesCollection(fontNames);
		}
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			// GetStandardValuesExclusive is not overridden, so names outside the list can still be
			// typed.
			return true;
		}
	}


}
