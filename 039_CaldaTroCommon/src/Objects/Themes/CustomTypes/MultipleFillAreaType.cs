using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// The fill area of a nine-patch image as one value, in CSS order: top, right, bottom, left.
	/// </summary>
	public class MultipleFillAreaType : DimensionCompositeTypeBase
	{
		static readonly string[] s_Props = { "FillAreaTop", "FillAreaRight", "FillAreaBottom", "FillAreaLeft" };

		public MultipleFillAreaType(PropertiesObject style)
			: base(style, s_Props)
		{
		}
	}
}
