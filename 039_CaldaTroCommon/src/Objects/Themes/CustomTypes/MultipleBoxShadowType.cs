using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// The box shadow of a theme style, in CSS order: horizontal, vertical, blur, spread, color, inset; a single value is not repeated.
	/// </summary>
	public class MultipleBoxShadowType : StringDimensionCompositeTypeBase
	{
		static readonly string[] s_Props = { "h_boxshadow", "v_boxshadow", "boxblur", "boxspread", "boxshadow_color", "boxshadow_inset" };

		public MultipleBoxShadowType(PropertiesObject style)
			: base(style, s_Props, false)
		{
		}
	}
}
