namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Help keywords (the Int32 HelpKeyword property) of the form grid items; no file gives the number,
	/// so the first is taken (0).
	/// </summary>
	internal static class ItemType
	{
		public const int FormSFL = 0;
	}
}
