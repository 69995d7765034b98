
namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A form grid column's BackColor: its grid's LinesBackColor.
	/// </summary>
	public class LinesBackWinColorColumnDefaultResolver : GridColumnColorDefaultResolver
	{
		public LinesBackWinColorColumnDefaultResolver() : base("LinesBackColor")
		{
		}
	}
}
