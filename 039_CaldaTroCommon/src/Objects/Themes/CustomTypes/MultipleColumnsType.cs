using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	/// <summary>
	/// The columns of a layout per screen size as one value: extra small, small, medium, large.
	/// </summary>
	public class MultipleColumnsType : DimensionCompositeTypeBase
	{
		static readonly string[] s_Props = { "multi_columns_xs", "multi_columns_sm", "multi_columns_md", "multi_columns_lg" };

		public MultipleColumnsType(PropertiesObject style)
			: base(style, s_Props)
		{
		}
	}
}
