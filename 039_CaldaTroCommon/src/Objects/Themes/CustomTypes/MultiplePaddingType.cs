using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// The padding of a theme style as one value, in CSS order: top, right, bottom, left.
	/// </summary>
	public class MultiplePaddingType : StringDimensionCompositeTypeBase
	{
		static readonly string[] s_Props = { "padding_top", "padding_right", "padding_bottom", "padding_left" };

		public MultiplePaddingType(PropertiesObject style)
			: base(style, s_Props)
		{
		}
	}
}
