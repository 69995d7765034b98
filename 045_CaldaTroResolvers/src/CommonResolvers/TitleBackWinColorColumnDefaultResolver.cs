
namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A form grid column's ColTitleBackColor: its grid's TitleBackColor.
	/// </summary>
	public class TitleBackWinColorColumnDefaultResolver : GridColumnColorDefaultResolver
	{
		public TitleBackWinColorColumnDefaultResolver() : base("TitleBackColor")
		{
		}
	}
}
