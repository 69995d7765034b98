using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// The text shadow of a theme style, in CSS order: horizontal, vertical, blur, color; a single value is not repeated.
	/// </summary>
	public class MultipleShadowType : StringDimensionCompositeTypeBase
	{
		static readonly string[] s_Props = { "h_shadow", "v_shadow", "blur", "shadow_color" };

		public MultipleShadowType(PropertiesObject style)
			: base(style, s_Props, false)
		{
		}
	}
}
