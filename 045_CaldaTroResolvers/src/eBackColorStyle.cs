namespace CaldaTro.Resolvers
{
	/// <summary>
	/// BackColorStyle, numbered as BackColorStyle_Values (None 0, Uniform 1, Header 2, Report 3): a
	/// row is Uniform, alternating rows Report.
	/// </summary>
	internal enum eBackColorStyle
	{
		Row = 1,
		Header = 2,
		RowAlternating = 3,
	}
}
