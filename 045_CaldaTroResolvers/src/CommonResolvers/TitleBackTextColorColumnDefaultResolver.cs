
namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A form grid column's TitleBackColorText: its grid's TitleBackColorText.
	/// </summary>
	public class TitleBackTextColorColumnDefaultResolver : GridColumnColorDefaultResolver
	{
		public TitleBackTextColorColumnDefaultResolver() : base("TitleBackColorText")
		{
		}
	}
}
