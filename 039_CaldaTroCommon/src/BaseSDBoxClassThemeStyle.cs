/*
 * Holds the key strings for a box-style SD theme style in Properties.BaseSDBoxClassThemeStyle: the
 * responsive rule, the sd_ border and margin keys, and the animation, rename, description, name
 * and transformation keys. Each key has the same text as the one of the same name in
 * AttributeSDClassThemeStyle. BorderStyle_Values and BorderStyle_Enum give the same six border
 * style strings in two forms, and the enum's Null, being first, is 0 and the default.
 */
using System;

namespace CaldaTro.Common
{
	public partial class Properties
	{

		public class BaseSDBoxClassThemeStyle
		{
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			/// <summary>
			/// Unlike the text style classes, this class has no font, padding, color or background
			/// keys.
			/// </summary>
			public const string BorderColor = "sd_border_color";
			public const string BorderRadius = "sd_border_radius";
			public const string BorderStyle = "sd_border_style";
			public const string BorderWidth = "sd_border_width";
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
		}

	}
}
