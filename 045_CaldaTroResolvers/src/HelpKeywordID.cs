namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Help keywords (the Int32 HelpKeyword property) of the grid controls; no file gives the number,
	/// so the first is taken (0).
	/// </summary>
	internal static class HelpKeywordID
	{
		public const int DialogContainer = 0;
	}
}
