/*
 * Holds the string keys for the properties of a class theme style under
 * Properties.AttributeSDClassThemeStyle, along with nested lists of allowed values. Each key is a
 * public const string, so its text is copied at compile time into any code that uses it. For
 * border style, font category, font style and font weight, the allowed strings are given twice.
 * One form is const fields in a _Values class, the other an enum whose members carry the same
 * strings in EnumerationValue attributes. The two forms must be edited together to stay matched.
 */
using System;

namespace CaldaTro.Common
{
	public partial class Properties
	{

		public class AttributeSDClassThemeStyle
		{
			/// <summary>
			/// Background and color keys carry no prefix, while the border, font, margin and
			/// padding keys from BorderColor to PaddingTop start with "sd_".
			/// </summary>
			public const string BackgroundColor = "background_color";
			public const string BackgroundImage = "background_image";
			public const string Forecolor = "color";
			public const string CustomProperties = "customCssProperties";
			public const string HighlightedBackgroundColor = "highlighted_background_color";
			public const string HighlightedForecolor = "highlighted_color";
			/// <summary>
			/// This key has the same text as the ResponsiveRuleId of every other theme style class
			/// in Properties shown here.
			/// </summary>
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			public const string BorderColor = "sd_border_color";
			public const string BorderRadius = "sd_border_radius";
			public const string BorderStyle = "sd_border_style";
			public const string BorderWidth = "sd_border_width";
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
			public const string Padding = "sd_padding";
			public const string PaddingBottom = "sd_padding_bottom";
			public const string PaddingLeft = "sd_padding_left";
			public const string PaddingRight = "sd_padding_right";
			public const string PaddingTop = "sd_padding_top";
			/// <summary>
			/// From AcceptDrag on, the key strings are in Pascal case, and a constant's name is not
			/// always its text; AcceptDrag holds "SDAccetpDragClassReference". Code should refer to
			/// the constant rather than retype the string.
			/// </summary>
			public const string AcceptDrag = "SDAccetpDragClassReference";
			public const string DragOver = "SDDragOverClassReference";
			public const string NoAcceptDrag = "SDNoAccetpDragClassReference";
			public const string StartDraggingClass = "SDStartDraggingClassReference";
			public const string LabelHorizontalAlignment = "SDThemeLabelHorizontalAlignment";
			public const string LabelVerticalAlignment = "SDThemeLabelVerticalAlignment";
			public const string LabelWidth = "SDThemeLabelWidth";
			public const string Animated = "ThemeAnimated";
			public const string LabelClass = "ThemeLabelClassReference";
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string Name = "ThemeStyleName";
			public const string Transformation = "ThemeTransformationReference";

			/// <summary>
			/// Lists the same six strings, in the same order, as BorderStyle_Enum below and as the
			/// border style lists of BaseSDBoxClassThemeStyle and BaseSDTextClassThemeStyle.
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

			/// <summary>
			/// Null comes first, so it is 0 and the default of the type; the other members follow
			/// the order of BorderStyle_Values, ending with Solid at 5.
			/// </summary>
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

			/// <summary>
			/// The strings are named text roles rather than CSS keywords, and the empty Null stands
			/// for unset, as in every _Values class here except the two label alignment ones.
			/// </summary>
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

			/// <summary>
			/// Only italic and normal are allowed, fewer than
			/// AttributeClassThemeStyle.FontStyle_Enum, which also has oblique.
			/// </summary>
			public class FontStyle_Values
			{
				public const string Null = "";
				public const string Italic = "italic";
				public const string Normal = "normal";
			}

			public enum FontStyle_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null,
				[Jalnora.Common.EnumerationValue("italic")]
				Italic,
				[Jalnora.Common.EnumerationValue("normal")]
				Normal,
			}

			/// <summary>
			/// Font weight is limited to bold and normal; the numeric weights of
			/// AttributeClassThemeStyle.FontWeight_Enum have no counterpart here.
			/// </summary>
			public class FontWeight_Values
			{
				public const string Null = "";
				public const string Bold = "bold";
				public const string Normal = "normal";
			}

			public enum FontWeight_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null,
				[Jalnora.Common.EnumerationValue("bold")]
				Bold,
				[Jalnora.Common.EnumerationValue("normal")]
				Normal,
			}

			/// <summary>
			/// The label alignment strings are capitalized and have no empty Null entry, with
			/// "Default" offered as one of the choices instead.
			/// </summary>
			public class LabelHorizontalAlignment_Values
			{
				public const string Center = "Center";
				public const string Default = "Default";
				public const string Left = "Left";
				public const string Right = "Right";
			}

			/// <summary>
			/// With no Null member, Center comes first and is 0, so
			/// default(LabelHorizontalAlignment_Enum) is Center, not Default, which is 1.
			/// </summary>
			public enum LabelHorizontalAlignment_Enum
			{
				[Jalnora.Common.EnumerationValue("Center")]
				Center,
				[Jalnora.Common.EnumerationValue("Default")]
				Default,
				[Jalnora.Common.EnumerationValue("Left")]
				Left,
				[Jalnora.Common.EnumerationValue("Right")]
				Right,
			}

			public class LabelVerticalAlignment_Values
			{
				public const string Bottom = "Bottom";
				public const string Default = "Default";
				public const string Middle = "Middle";
				public const string Top = "Top";
			}

			/// <summary>
			/// Bottom is likewise 0 and the default of this type, while Default is 1 and Top is 3.
			/// </summary>
			public enum LabelVerticalAlignment_Enum
			{
				[Jalnora.Common.EnumerationValue("Bottom")]
				Bottom,
				[Jalnora.Common.EnumerationValue("Default")]
				Default,
				[Jalnora.Common.EnumerationValue("Middle")]
				Middle,
				[Jalnora.Common.EnumerationValue("Top")]
				Top,
			}
		}

	}
}
