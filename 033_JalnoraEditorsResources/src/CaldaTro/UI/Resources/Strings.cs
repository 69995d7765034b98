namespace CaldaTro.UI.Resources
{
	/// <summary>
	/// The command texts the IDE's editors share.
	/// </summary>
	public static class Strings
	{
		public static string Cancel { get { return "Cancel"; } }
		public static string Save { get { return "Save"; } }
		public static string wrdOpenObject { get { return "Open object"; } }
		public static string OpenSelectedObject { get { return "Open {0} '{1}'"; } }
	}
}
