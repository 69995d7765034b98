/*
 * Lists the property key strings for three theme style classes, TableSDClassThemeStyle,
 * TabPageSDClassThemeStyle and TabSDClassThemeStyle, as public string constants. Many strings
 * repeat across the three, such as "background_color", "ResponsiveRuleId" and the "ThemeStyle"
 * name, description and rename keys. Each class still holds its own copy, so changing one class's
 * constant leaves the others as they are. The allowed values for several of these keys are in the
 * matching _Values classes and _Enum types of the same partial classes.
 */
using Jalnora.Common.Framework.Properties;
using Jalnora.Common.Properties;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class TableSDClassThemeStyle
		{
			public const string BackgroundColor = "background_color";
			public const string BackgroundImage = "background_image";
			/// <summary>
			/// The key string ends in "image_mode", not "fill_mode"; its allowed strings "stretch"
			/// and "tile" are in BackgroundImageFillMode_Values.
			/// </summary>
			public const string BackgroundImageFillMode = "background_image_mode";
			public const string HighlightedBackgroundColor = "highlighted_background_color";
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			/// <summary>
			/// Table and tab styles use "sd_"-prefixed border, margin and padding keys. The
			/// shorthand Margin and Padding keys are separate entries next to their four per-side
			/// keys, not aliases for them.
			/// </summary>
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
			public const string Padding = "sd_padding";
			public const string PaddingBottom = "sd_padding_bottom";
			public const string PaddingLeft = "sd_padding_left";
			public const string PaddingRight = "sd_padding_right";
			public const string PaddingTop = "sd_padding_top";
			public const string ShowHorizontalLineSeparatorBetweenRows = "sd_row_horizontal_line_separator_table";
			/// <summary>
			/// AcceptDrag, DragOver, NoAcceptDrag and StartDraggingClass all have strings ending in
			/// "ClassReference", like HorizontalLineSeparator and Transformation below, while their
			/// C# names drop that suffix.
			/// </summary>
			public const string AcceptDrag = "SDAccetpDragClassReference";
			public const string DragOver = "SDDragOverClassReference";
			/// <summary>
			/// Both offset strings carry an "SDMotionEffect" prefix that the C# names leave out.
			/// </summary>
			public const string MaxHorizontalOffset = "SDMotionEffectMaxHorizontalOffset";
			public const string MaxVerticalOffset = "SDMotionEffectMaxVerticalOffset";
			public const string NoAcceptDrag = "SDNoAccetpDragClassReference";
			public const string StartDraggingClass = "SDStartDraggingClassReference";
			public const string Animated = "ThemeAnimated";
			public const string HorizontalLineSeparator = "ThemeHorizontalLineClassReference";
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string Name = "ThemeStyleName";
			public const string Transformation = "ThemeTransformationReference";
		}
		public partial class TabPageSDClassThemeStyle
		{
			public const string BackgroundColor = "background_color";
			public const string BackgroundImage = "background_image";
			public const string Forecolor = "color";
			public const string HighlightedBackgroundColor = "highlighted_background_color";
			public const string HighlightedForecolor = "highlighted_color";
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			/// <summary>
			/// Font and the five Font-prefixed keys are separate entries. FontCategory, FontStyle
			/// and FontWeight take the strings listed in this class's FontCategory_Values,
			/// FontStyle_Values and FontWeight_Values.
			/// </summary>
			public const string Font = "sd_font";
			public const string FontCategory = "sd_font_category";
			public const string FontFamily = "sd_font_family";
			public const string FontSize = "sd_font_size";
			public const string FontStyle = "sd_font_style";
			public const string FontWeight = "sd_font_weight";
			public const string HighlightedBackgroundImage = "sd_highlighted_image";
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string Name = "ThemeStyleName";
		}
		public partial class TabSDClassThemeStyle
		{
			/// <summary>
			/// Compared with the table style, TabSDClassThemeStyle adds LineColor, TabsPosition and
			/// the selected and unselected tab page class references, and has none of the drag,
			/// motion-effect or row-separator keys.
			/// </summary>
			public const string BackgroundColor = "background_color";
			public const string BackgroundImage = "background_image";
			public const string HighlightedBackgroundColor = "highlighted_background_color";
			public const string LineColor = "line_color";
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
			public const string Padding = "sd_padding";
			public const string PaddingBottom = "sd_padding_bottom";
			public const string PaddingLeft = "sd_padding_left";
			public const string PaddingRight = "sd_padding_right";
			public const string PaddingTop = "sd_padding_top";
			public const string TabsPosition = "sd_tabs_position";
			public const string Animated = "ThemeAnimated";
			/// <summary>
			/// SelectedTabPageClass and UnselectedTabPageClass are two independent "ClassReference"
			/// keys, so each must be set on its own.
			/// </summary>
			public const string SelectedTabPageClass = "ThemeSelectedTabPageClassReference";
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string Name = "ThemeStyleName";
			public const string Transformation = "ThemeTransformationReference";
			public const string UnselectedTabPageClass = "ThemeUnselectedTabPageClassReference";
		}
	}
}
