using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// The four borders of a theme style (border_top ... border_left), in CSS order: top, right, bottom, left.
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
