using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// The corner radii of a theme style, in CSS order: top-left, top-right, bottom-right, bottom-left.
	/// </summary>
	public class MultipleBRadiusType : StringDimensionCompositeTypeBase
	{
		static readonly string[] s_Props = { "border_top_left_radius", "border_top_right_radius", "border_bottom_right_radius", "border_bottom_left_radius" };

		public MultipleBRadiusType(PropertiesObject style)
			: base(style, s_Props)
		{
		}
	}
}
