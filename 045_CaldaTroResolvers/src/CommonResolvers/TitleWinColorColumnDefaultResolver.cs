namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A form grid column's ColTitleColor: its grid's TitleColor, as a web grid column's title colour
	/// is (ColumnTitleColorDefaultResolver).
	/// </summary>
	public class TitleWinColorColumnDefaultResolver : ColumnTitleColorDefaultResolver
	{
	}
}
