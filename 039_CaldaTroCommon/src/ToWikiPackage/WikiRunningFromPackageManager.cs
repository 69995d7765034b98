/*
 * Declares a callback that receives one deserialized Wiki.WikiPage and returns nothing.
 */
namespace CaldaTro.Common.ToWikiPackage
{
	public delegate void WikiPageDeserializedHandler(Wiki.WikiPage wikiPage);
}
