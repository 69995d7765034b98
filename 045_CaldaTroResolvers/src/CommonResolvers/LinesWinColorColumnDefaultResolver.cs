
namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A form grid column's ForeColor: its grid's LinesColor.
	/// </summary>
	public class LinesWinColorColumnDefaultResolver : GridColumnColorDefaultResolver
	{
		public LinesWinColorColumnDefaultResolver() : base("LinesColor")
		{
		}
	}
}
