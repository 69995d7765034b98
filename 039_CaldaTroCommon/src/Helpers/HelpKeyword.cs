namespace CaldaTro.Common.Helpers
{
	/// <summary>
	/// Help keywords the resolver sets default their hidden HelpKeyword property to. No file gives
	/// the generator keyword's number; it takes the first (0).
	/// </summary>
	public static class HelpKeyword
	{
		public const int Generator = 0;
	}
}
