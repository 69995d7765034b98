using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// The margin of a smart device theme style, in CSS order: top, right, bottom, left.
	/// </summary>
	public class SDMultipleMarginType : StringDimensionCompositeTypeBase
	{
		static readonly string[] s_Props = { "sd_margin_top", "sd_margin_right", "sd_margin_bottom", "sd_margin_left" };

		public SDMultipleMarginType(PropertiesObject style)
			: base(style, s_Props)
		{
		}
	}
}
