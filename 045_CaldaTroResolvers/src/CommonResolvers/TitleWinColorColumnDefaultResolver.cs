
namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A form grid column's ColTitleColor: its grid's TitleColor.
	/// </summary>
	public class TitleWinColorColumnDefaultResolver : GridColumnColorDefaultResolver
	{
		public TitleWinColorColumnDefaultResolver() : base("TitleColor")
		{
		}
	}
}
