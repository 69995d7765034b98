namespace Jalnora.Wiki.UI.Common.Services
{
	/// <summary>
	/// A page as it goes to an external wiki server: its name, its content and whether it
	/// replaces a page of the same name there.
	/// </summary>
	public class GxWikiPage
	{
		public string PageName { get; set; }
		public bool Override { get; set; }
		public string PageContent { get; set; }
	}
}
