using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// The border colors of a theme style, in CSS order: top, right, bottom, left.
	/// </summary>
	public class MultipleColorType : StringDimensionCompositeTypeBase
	{
		static readonly string[] s_Props = { "border_top_color", "border_right_color", "border_bottom_color", "border_left_color" };

		public MultipleColorType(PropertiesObject style)
			: base(style, s_Props)
		{
		}
	}
}
