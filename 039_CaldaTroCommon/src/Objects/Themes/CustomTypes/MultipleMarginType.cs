using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// The margin of a theme style as one value, in CSS order: top, right, bottom, left.
	/// </summary>
	public class MultipleMarginType : StringDimensionCompositeTypeBase
	{
		static readonly string[] s_Props = { "margin_top", "margin_right", "margin_bottom", "margin_left" };

		public MultipleMarginType(PropertiesObject style)
			: base(style, s_Props)
		{
		}
	}
}
