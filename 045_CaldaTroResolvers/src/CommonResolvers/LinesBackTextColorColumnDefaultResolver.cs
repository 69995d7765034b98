
namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A form grid column's LinesBackColorText: its grid's LinesBackColorText.
	/// </summary>
	public class LinesBackTextColorColumnDefaultResolver : GridColumnColorDefaultResolver
	{
		public LinesBackTextColorColumnDefaultResolver() : base("LinesBackColorText")
		{
		}
	}
}
