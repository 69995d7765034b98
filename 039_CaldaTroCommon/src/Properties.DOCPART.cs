/*
 * Holds string constants giving key texts for a document part's settings; several member names
 * differ from their texts, such as SynchronizeWithExternalWiki for "DocPartRedundant".
 */
namespace CaldaTro.Common
{
	public partial class Properties
	{
        public class DOCPART
        {
            public const string ConfigureExternalPage = "ConfigureExternalPage";
            public const string SynchronizeWithExternalWiki = "DocPartRedundant";
            public const string LastVersion = "ExternalLastVersionId";
            public const string PageId = "ExternalPageId";
            public const string Wiki = "ExternalWikiServerName";
        }
    }
}
