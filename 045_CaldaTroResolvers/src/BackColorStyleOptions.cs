namespace CaldaTro.Resolvers
{
	/// <summary>
	/// BackColorStyle, numbered as BackColorStyle_Values (None 0, Uniform 1, Header 2, Report 3).
	/// </summary>
	internal enum BackColorStyleOptions
	{
		None = 0,
		Uniform = 1,
		AlternatingByHeaderRecord = 2,
		AlternatingByReport = 3,
	}
}
