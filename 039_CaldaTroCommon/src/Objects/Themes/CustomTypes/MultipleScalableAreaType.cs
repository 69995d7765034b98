using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// The scalable area of a nine-patch image as one value, in CSS order: top, right, bottom, left.
	/// </summary>
	public class MultipleScalableAreaType : DimensionCompositeTypeBase
	{
		static readonly string[] s_Props = { "ScalableAreaTop", "ScalableAreaRight", "ScalableAreaBottom", "ScalableAreaLeft" };

		public MultipleScalableAreaType(PropertiesObject style)
			: base(style, s_Props)
		{
		}
	}
}
