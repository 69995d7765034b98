using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// The border widths of a theme style, in CSS order: top, right, bottom, left.
	/// </summary>
	public class MultipleBorderType : StringDimensionCompositeTypeBase
	{
		static readonly string[] s_Props = { "border_top", "border_right", "border_bottom", "border_left" };

		public MultipleBorderType(PropertiesObject style)
			: base(style, s_Props)
		{
		}
	}
}
