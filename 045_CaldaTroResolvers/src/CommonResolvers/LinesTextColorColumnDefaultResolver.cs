
namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A form grid column's LinesForeColorText: its grid's LinesForeColorText.
	/// </summary>
	public class LinesTextColorColumnDefaultResolver : GridColumnColorDefaultResolver
	{
		public LinesTextColorColumnDefaultResolver() : base("LinesForeColorText")
		{
		}
	}
}
