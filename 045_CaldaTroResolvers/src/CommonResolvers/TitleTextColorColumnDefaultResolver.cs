
namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A form grid column's TitleForeColorText: its grid's TitleForeColorText.
	/// </summary>
	public class TitleTextColorColumnDefaultResolver : GridColumnColorDefaultResolver
	{
		public TitleTextColorColumnDefaultResolver() : base("TitleForeColorText")
		{
		}
	}
}
