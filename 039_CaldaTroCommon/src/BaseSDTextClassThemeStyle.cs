/*
 * Holds the key strings and allowed values for a text-style SD theme style in
 * Properties.BaseSDTextClassThemeStyle. Each key appears with the same constant name and text in
 * AttributeSDClassThemeStyle, which adds padding, drag and label keys. The nested _Values classes
 * and enums for border style, font category, font style and font weight also match that class
 * string for string. They are still separate types, so a value added to one copy does not appear
 * in the other.
 */
using System;

namespace CaldaTro.Common
{
	public partial class Properties
	{

		public class BaseSDTextClassThemeStyle
		{
			/// <summary>
			/// The first six keys have no "sd_" prefix, while the border, font and margin keys that
			/// follow do.
			/// </summary>
			public const string BackgroundColor = "background_color";
			public const string BackgroundImage = "background_image";
			public const string Forecolor = "color";
			public const string CustomProperties = "customCssProperties";
			public const string HighlightedBackgroundColor = "highlighted_background_color";
			public const string HighlightedForecolor = "highlighted_color";
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			public const string BorderColor = "sd_border_color";
			public const string BorderRadius = "sd_border_radius";
			public const string BorderStyle = "sd_border_style";
			public const string BorderWidth = "sd_border_width";
			/// <summary>
			/// Font and its five related keys are independent entries, and nothing here ties the
			/// combined Font key to FontFamily, FontSize, FontStyle or FontWeight.
			/// </summary>
			public const string Font = "sd_font";
			public const string FontCategory = "sd_font_category";
			public const string FontFamily = "sd_font_family";
			public const string FontSize = "sd_font_size";
			public const string FontStyle = "sd_font_style";
			public const string FontWeight = "sd_font_weight";
			public const string HighlightedBackgroundImage = "sd_highlighted_image";
			public const string Margin = "sd_margin";
			public const string MarginBottom = "sd_margin_bottom";
			public const string MarginLeft = "sd_margin_left";
			public const string MarginRight = "sd_margin_right";
			public const string MarginTop = "sd_margin_top";
			public const string Animated = "ThemeAnimated";
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string Name = "ThemeStyleName";
			public const string Transformation = "ThemeTransformationReference";

			/// <summary>
			/// Each _Values class below begins with Null as the empty string, matching the Null
			/// member of the enum that follows it.
			/// </summary>
			public class BorderStyle_Values
			{
				public const string Null = "";
				public const string Dashed = "dashed";
				public const string Dotted = "dotted";
				public const string Double = "double";
				public const string None = "none";
				public const string Solid = "solid";
			}

			public enum BorderStyle_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null,
				[Jalnora.Common.EnumerationValue("dashed")]
				Dashed,
				[Jalnora.Common.EnumerationValue("dotted")]
				Dotted,
				[Jalnora.Common.EnumerationValue("double")]
				Double,
				[Jalnora.Common.EnumerationValue("none")]
				None,
				[Jalnora.Common.EnumerationValue("solid")]
				Solid,
			}

			public class FontCategory_Values
			{
				public const string Null = "";
				public const string Body = "body";
				public const string Caption1 = "caption1";
				public const string Caption2 = "caption2";
				public const string Footnote = "footnote";
				public const string Headline = "headline";
				public const string Subheadline = "subheadline";
			}

			/// <summary>
			/// Members follow the order of FontCategory_Values, so Null is 0, Body is 1 and
			/// Subheadline is 6.
			/// </summary>
			public enum FontCategory_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null,
				[Jalnora.Common.EnumerationValue("body")]
				Body,
				[Jalnora.Common.EnumerationValue("caption1")]
				Caption1,
				[Jalnora.Common.EnumerationValue("caption2")]
				Caption2,
				[Jalnora.Common.EnumerationValue("footnote")]
				Footnote,
				[Jalnora.Common.EnumerationValue("headline")]
				Headline,
				[Jalnora.Common.EnumerationValue("subheadline")]
				Subheadline,
			}

			public class FontStyle_Values
			{
				public const string Null = "";
				public const string Italic = "italic";
				public const string Normal = "normal";
			}

			/// <summary>
			/// With only three members, Normal is 2; casting any other int to this type gives an
			/// unnamed value rather than an error.
			/// </summary>
			public enum FontStyle_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null,
				[Jalnora.Common.EnumerationValue("italic")]
				Italic,
				[Jalnora.Common.EnumerationValue("normal")]
				Normal,
			}

			public class FontWeight_Values
			{
				public const string Null = "";
				public const string Bold = "bold";
				public const string Normal = "normal";
			}

			/// <summary>
			/// Bold is 1 and Normal is 2 here, while in AttributeClassThemeStyle.FontWeight_Enum
			/// Bold is 10 and Normal is 13, so numbers from the two types cannot be swapped.
			/// </summary>
			public enum FontWeight_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null,
				[Jalnora.Common.EnumerationValue("bold")]
				Bold,
				[Jalnora.Common.EnumerationValue("normal")]
				Normal,
			}

		}

	}
}
