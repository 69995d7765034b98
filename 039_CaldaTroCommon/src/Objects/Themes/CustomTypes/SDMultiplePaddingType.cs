using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// The padding of a smart device theme style, in CSS order: top, right, bottom, left.
	/// </summary>
	public class SDMultiplePaddingType : StringDimensionCompositeTypeBase
	{
		static readonly string[] s_Props = { "sd_padding_top", "sd_padding_right", "sd_padding_bottom", "sd_padding_left" };

		public SDMultiplePaddingType(PropertiesObject style)
			: base(style, s_Props)
		{
		}
	}
}
