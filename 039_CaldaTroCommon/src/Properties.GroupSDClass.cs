/*
 * Declares keys and choice sets for two theme style kinds: one for a group and one for a group
 * separator. Each nested class pairs an enum, whose members carry their strings through
 * EnumerationValue, with a _Values class holding the same strings as constants, and then lists its
 * property key strings. Many keys are shared word for word by the two classes, such as
 * "background_color", "sd_padding", "ResponsiveRuleId" and "ThemeStyleName". Each class declares
 * its own BorderStyle_Enum; the two are different types even though their members and strings are
 * equal.
 */
using System;
using Jalnora.Architecture.Language.Properties;
using Jalnora.Common;

namespace CaldaTro.Common
{
	partial class Properties
	{			
		#region GroupSDClassThemeStyle

		public class GroupSDClassThemeStyle
		{
			#region BackgroundImageFillMode_Enum

			/// <summary>
			/// BackgroundImageFillMode_Enum has no Null member, so its default value is
			/// ScaleToFill, tagged "stretch".
			/// </summary>
			public enum BackgroundImageFillMode_Enum
			{
				[EnumerationValue("stretch")]
				ScaleToFill,
				[EnumerationValue("tile")]
				Tile,
			}

			public class BackgroundImageFillMode_Values
			{
				public const string ScaleToFill = "stretch";
				public const string Tile = "tile";
			}

			#endregion

			#region BorderStyle_Enum

			/// <summary>
			/// Null is 0, Dashed 1, Dotted 2, Double 3, None 4 and Solid 5, with the same numbers
			/// in GroupSeparatorSDClassThemeStyle.BorderStyle_Enum.
			/// </summary>
			public enum BorderStyle_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("dashed")]
				Dashed,
				[EnumerationValue("dotted")]
				Dotted,
				[EnumerationValue("double")]
				Double,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("solid")]
				Solid,
			}

			public class BorderStyle_Values
			{
				public const string Null = "";
				public const string Dashed = "dashed";
				public const string Dotted = "dotted";
				public const string Double = "double";
				public const string None = "none";
				public const string Solid = "solid";
			}

			#endregion

			/// <summary>
			/// Key strings follow no single pattern. The background and highlighted_background keys
			/// have no prefix, box keys use sd_, and the drag, motion and theme keys are PascalCase
			/// starting with SD or Theme. Going through these constants keeps callers from retyping
			/// the text.
			/// </summary>
			public const string BackgroundColor = "background_color";
			public const string BackgroundImage = "background_image";
			public const string BackgroundImageFillMode = "background_image_mode";
			public const string HighlightedBackgroundColor = "highlighted_background_color";
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			public const string BorderColor = "sd_border_color";
			public const string BorderRadius = "sd_border_radius";
			public const string BorderStyle = "sd_border_style";
			public const string BorderWidth = "sd_border_width";
			public const string HighlightedBackgroundImage = "sd_highlighted_image";
			public const string Margin = "sd_margin";
			public const string MarginBottom = "sd_margin_bottom";
			public const string MarginLeft = "sd_margin_left";
			public const string MarginRight = "sd_margin_right";
			public const string MarginTop = "sd_margin_top";
			/// <summary>
			/// Padding and its four side keys appear in both classes with identical strings. The
			/// Margin keys appear only in this class.
			/// </summary>
			public const string Padding = "sd_padding";
			public const string PaddingBottom = "sd_padding_bottom";
			public const string PaddingLeft = "sd_padding_left";
			public const string PaddingRight = "sd_padding_right";
			public const string PaddingTop = "sd_padding_top";
			public const string AcceptDrag = "SDAccetpDragClassReference";
			public const string DragOver = "SDDragOverClassReference";
			public const string MaxHorizontalOffset = "SDMotionEffectMaxHorizontalOffset";
			public const string MaxVerticalOffset = "SDMotionEffectMaxVerticalOffset";
			public const string NoAcceptDrag = "SDNoAccetpDragClassReference";
			public const string StartDraggingClass = "SDStartDraggingClassReference";
			public const string Animated = "ThemeAnimated";
			public const string CaptionClass = "ThemeCaptionClassReference";
			public const string GroupSeparator = "ThemeGroupSeparatorClassReference";
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string Name = "ThemeStyleName";
			public const string Transformation = "ThemeTransformationReference";
		}

		#endregion
		#region GroupSeparatorSDClassThemeStyle

		/// <summary>
		/// Separator style. It adds font and text colour keys that GroupSDClassThemeStyle lacks,
		/// and it has none of that class's margin, drag, motion, highlight, animation or
		/// transformation keys.
		/// </summary>
		public class GroupSeparatorSDClassThemeStyle
		{
			#region BorderStyle_Enum

			public enum BorderStyle_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("dashed")]
				Dashed,
				[EnumerationValue("dotted")]
				Dotted,
				[EnumerationValue("double")]
				Double,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("solid")]
				Solid,
			}

			public class BorderStyle_Values
			{
				public const string Null = "";
				public const string Dashed = "dashed";
				public const string Dotted = "dotted";
				public const string Double = "double";
				public const string None = "none";
				public const string Solid = "solid";
			}

			#endregion

			#region FontCategory_Enum

			/// <summary>
			/// FontCategory_Enum has Null at 0, then Body 1 through Subheadline 6, listed
			/// alphabetically by string.
			/// </summary>
			public enum FontCategory_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("body")]
				Body,
				[EnumerationValue("caption1")]
				Caption1,
				[EnumerationValue("caption2")]
				Caption2,
				[EnumerationValue("footnote")]
				Footnote,
				[EnumerationValue("headline")]
				Headline,
				[EnumerationValue("subheadline")]
				Subheadline,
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

			#endregion

			#region FontStyle_Enum

			public enum FontStyle_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("italic")]
				Italic,
				[EnumerationValue("normal")]
				Normal,
			}

			public class FontStyle_Values
			{
				public const string Null = "";
				public const string Italic = "italic";
				public const string Normal = "normal";
			}

			#endregion

			#region FontWeight_Enum

			/// <summary>
			/// This FontWeight_Enum offers only Null 0, Bold 1 and Normal 2. It is narrower than
			/// GroupClassThemeStyle.FontWeight_Enum, where Normal is 13, so the two cannot be cast
			/// into each other by number.
			/// </summary>
			public enum FontWeight_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("bold")]
				Bold,
				[EnumerationValue("normal")]
				Normal,
			}

			public class FontWeight_Values
			{
				public const string Null = "";
				public const string Bold = "bold";
				public const string Normal = "normal";
			}

			#endregion

			public const string BackgroundColor = "background_color";
			public const string BackgroundImage = "background_image";
			/// <summary>
			/// Forecolor maps to the unprefixed key "color", unlike the sd_ font keys below.
			/// </summary>
			public const string Forecolor = "color";
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			public const string BorderColor = "sd_border_color";
			public const string BorderRadius = "sd_border_radius";
			public const string BorderStyle = "sd_border_style";
			public const string BorderWidth = "sd_border_width";
			/// <summary>
			/// Font is a key separate from FontCategory, FontFamily, FontSize, FontStyle and
			/// FontWeight. The choice strings for FontCategory, FontStyle and FontWeight are in the
			/// matching _Values classes above.
			/// </summary>
			public const string Font = "sd_font";
			public const string FontCategory = "sd_font_category";
			public const string FontFamily = "sd_font_family";
			public const string FontSize = "sd_font_size";
			public const string FontStyle = "sd_font_style";
			public const string FontWeight = "sd_font_weight";
			public const string Padding = "sd_padding";
			public const string PaddingBottom = "sd_padding_bottom";
			public const string PaddingLeft = "sd_padding_left";
			public const string PaddingRight = "sd_padding_right";
			public const string PaddingTop = "sd_padding_top";
			/// <summary>
			/// CanRename, Description and Name use the same key strings as GroupSDClassThemeStyle.
			/// </summary>
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string Name = "ThemeStyleName";
		}

		#endregion
	}
}
