namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A form grid column's ForeColor: its grid's LinesColor, as a web grid column's lines colour is
	/// (ColumnLinesColorDefaultResolver).
	/// </summary>
	public class LinesWinColorColumnDefaultResolver : ColumnLinesColorDefaultResolver
	{
	}
}
