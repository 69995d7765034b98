// Stand-in for the external wiki server's client: the types its callers (101, 125) name.
namespace Jalnora.Wiki.Services
{
	/// <summary>A page as it goes to the wiki server: its name, its content and whether it replaces a page of the same name there.</summary>
	public class GxWikiPage
	{
		public string PageName { get; set; }
		public bool Override { get; set; }
		public string PageContent { get; set; }
	}

	/// <summary>One status of a server's answer: its code (ErrorCode.NONE when the call succeeded).</summary>
	public interface IStatus
	{
		int ErrCode { get; }
	}

	/// <summary>A server's answer code.</summary>
	public enum ErrorCode
	{
		NONE = 0,
	}

	/// <summary>A wiki server: its name, its URL and whether it asks for a login.</summary>
	public class Server
	{
		public string Name { get; set; }
		public string Url { get; set; }
		public bool AuthenticationRequired { get; set; }
	}
}

namespace Jalnora.Wiki.Services.GxWiki.GetByPartialName
{
	/// <summary>One page name of a GetByPartialName answer.</summary>
	public class PageNamesPageNamesItem
	{
		public string PageName { get; set; }
	}
}
